/*
 * Connects Office hosts to an external notes application through Add-in Express: the module loads
 * into several Office programs, listens for selection, window and document events, and hands the
 * current item or document to ApplicationBaseCaller. Outlook selection and inspector events pass
 * the mail or other item object through CallingApp. Word and Excel events pass the document name
 * and its UNC path. A command bar button, also shown on the ribbon, launches the application with
 * an Outlook argument. Start-up handlers record the add-in's base folder in ApplicationBaseCaller,
 * and most failures are written to Logger rather than rethrown.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;

using Microsoft.Win32;
using AddinExpress.MSO;
using Outlook = Microsoft.Office.Interop.Outlook;

using Melridor;


namespace GumNotesOLConnector
{
    /// <summary>
    /// The GUID and ProgId form the COM identity that registration writes for Office to load;
    /// changing either makes Office treat it as a different add-in.
    /// </summary>
    [
        Guid("402E678A-9F70-49BA-A54C-71B9526103F6"),
        ProgId("GumNotesOLConnector.AddinModule")
    ]
    public class AddinModule : AddinExpress.MSO.ADXAddinModule
    {
        /// <summary>
        /// All components and event subscriptions are created in InitializeComponent, so the module
        /// reacts to nothing until it has run.
        /// </summary>
        public AddinModule()
        {
            InitializeComponent();
        }

        #region Component Designer generated code
        private AddinExpress.MSO.ADXOutlookAppEvents adxOutlookEvents;
        private AddinExpress.MSO.ADXCommandBar adxCommandBar1;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton1;

        private AddinExpress.MSO.ADXExcelAppEvents adxExcelEvents;
        private AddinExpress.MSO.ADXFrontPageAppEvents adxFrontPageEvents;
        private AddinExpress.MSO.ADXInfoPathAppEvents adxInfoPathEvents;
        private AddinExpress.MSO.ADXPowerPointAppEvents adxPowerPointEvents;
        private AddinExpress.MSO.ADXWordAppEvents adxWordEvents;
        private IContainer components;

        /// <summary>
        /// Every component is built with the shared container, so disposing that container releases
        /// them all together.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            adxOutlookEvents = new AddinExpress.MSO.ADXOutlookAppEvents(components);
            adxCommandBar1 = new AddinExpress.MSO.ADXCommandBar(components);
            adxCommandBarButton1 = new AddinExpress.MSO.ADXCommandBarButton(components);

            adxExcelEvents = new AddinExpress.MSO.ADXExcelAppEvents(components);
            adxFrontPageEvents = new AddinExpress.MSO.ADXFrontPageAppEvents(components);
            adxInfoPathEvents = new AddinExpress.MSO.ADXInfoPathAppEvents(components);
            adxPowerPointEvents = new AddinExpress.MSO.ADXPowerPointAppEvents(components);
            adxWordEvents = new AddinExpress.MSO.ADXWordAppEvents(components);
            //
            // adxOutlook
            //
            adxOutlookEvents.InspectorActivate += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_InspectorActivate);
            


            adxOutlookEvents.ExplorerSelectionChange += new AddinExpress.MSO.ADXOlExplorer_EventHandler(this.adxOutlookEvents_ExplorerSelectionChange);
           
            //
            // adxCommandBar1
            //
            adxCommandBar1.CommandBarName = "GumNotes";
            adxCommandBar1.CommandBarTag = "7a4e5b50-739a-4371-9d4e-340c28e7b4ee";
            adxCommandBar1.Controls.Add(adxCommandBarButton1);
            adxCommandBar1.UpdateCounter = 10;
            adxCommandBar1.UseForRibbon = true;
            //
            // adxCommandBarButton1
            //
            adxCommandBarButton1.Caption = "GumNotes";
            adxCommandBarButton1.ControlTag = "7d0c2e0c-42cc-446c-b429-9d3f50f52e21";
            adxCommandBarButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            adxCommandBarButton1.UpdateCounter = 3;
            adxCommandBarButton1.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton1_Click);
          
            //
            // adxExcelEvents
            //
            this.adxExcelEvents.SheetActivate += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.adxExcelEvents_SheetActivate);
            this.adxExcelEvents.SheetChange += new AddinExpress.MSO.ADXExcelSheet_EventHandler(this.adxExcelEvents_SheetChange);
            this.adxExcelEvents.WindowActivate += new AddinExpress.MSO.ADXHostWindow_EventHandler(this.adxExcelEvents_WindowActivate);
            //
            // adxFrontPageEvents
            //
           
            this.adxFrontPageEvents.WindowActivate += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.adxFrontPageEvents_WindowActivate);
            //
            // adxInfoPathEvents
            //
           
            this.adxInfoPathEvents.WindowActivate += new AddinExpress.MSO.ADXInfoPathWindow_EventHandler(this.adxInfoPathEvents_WindowActivate);
            //
            // adxPowerPointEvents
            //
           
            this.adxPowerPointEvents.WindowActivate += new AddinExpress.MSO.ADXHostWindow_EventHandler(this.adxPowerPointEvents_WindowActivate);
            //
            // adxWordEvents
            //
            
            this.adxWordEvents.DocumentOpen += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.adxWordEvents_DocumentOpen);
            this.adxWordEvents.WindowActivate += new AddinExpress.MSO.ADXHostWindow_EventHandler(this.adxWordEvents_WindowActivate);
            // 
            // AddinModule
            // 
            this.AddinName = "GumNotesOLConnector";
            this.SupportedApps = ((AddinExpress.MSO.ADXOfficeHostApp)((((((AddinExpress.MSO.ADXOfficeHostApp.ohaExcel | AddinExpress.MSO.ADXOfficeHostApp.ohaWord)
                        | AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook)
                        | AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint)
                        | AddinExpress.MSO.ADXOfficeHostApp.ohaAccess)
                        | AddinExpress.MSO.ADXOfficeHostApp.ohaProject)
                        | AddinExpress.MSO.ADXOfficeHostApp.ohaFrontPage));
            this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
            this.AddinStartupComplete += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
           
            this.OnError += new AddinExpress.MSO.ADXError_EventHandler(this.AddinModule_OnError);

        }

        /// <summary>
        /// Creates the container on demand if the framework asks for it before InitializeComponent
        /// has set it, so null is never returned.
        /// </summary>
        public override IContainer GetContainer()
        {
            if(components == null)
                components = new Container();
            return components;
        }

        /// <summary>
        /// Runs when the assembly is registered for COM and delegates to Add-in Express, which
        /// writes the registration Office reads at load time.
        /// </summary>
        [ComRegisterFunction()]
        public static void AddinRegister(Type t)
        {
            ADXAddinModule.ADXRegister(t);
        }

        /// <summary>
        /// Counterpart of AddinRegister, called when the assembly is unregistered from COM.
        /// </summary>
        [ComUnregisterFunction()]
        public static void AddinUnregister(Type t)
        {
            ADXAddinModule.ADXUnregister(t);
        }

        public override void UninstallControls()
        {
            base.UninstallControls();
        }
        #endregion

        /// <summary>
        /// Yields null in Word, Excel or any other non-Outlook host, because the as-cast fails
        /// there.
        /// </summary>
        public Outlook._Application OutlookApp
        {
            get
            {
                return this.HostApplication as Outlook._Application;
            }
        }

        private void adxOutlookEvents_ExplorerSelectionChange(object sender, object explorer)
        {
            string pathUri = "";
            try
            {
                Outlook.Explorer exp = explorer as Outlook.Explorer;
                // If the sender is not an Outlook.Explorer, exp is null and the
                // NullReferenceException is caught and logged below.
                Outlook.Selection selection = exp.Selection;
                int n = selection.Count;
                // Only a single selected item is reported; an empty or multi-item selection sends
                // nothing.
                if (n == 1)
                {

                    // Outlook collections are 1-based, so Item(1) is the single selected item.
                    ApplicationBaseCaller.CallingApp(selection.Item(1));
                
                }

            }
            catch (Exception ex)
            {
                Logger.LogToFile("Select " + ex.Message);
            }

            
        }

        private void adxCommandBarButton1_Click(object sender)
        {

            // Starts the notes application with the fixed "app:outlook" argument, whatever is
            // currently selected.
            ApplicationBaseCaller.CallExe("app:outlook");        
        }

        private void adxOutlookEvents_InspectorActivate(object sender, object inspector, string folderName)
        {


            // No try block here, so a null inspector or a failure in CallingApp escapes this
            // handler.
            Outlook.Inspector inspec = inspector as Outlook.Inspector;

            // CurrentItem is whichever item the inspector window shows, passed on as a plain
            // object.
            ApplicationBaseCaller.CallingApp(inspec.CurrentItem);         

        }

        private void AddinModule_AddinInitialize(object sender, EventArgs e)
        {
            try
            {
                Logger.LogToFile("Initialize");
                // The start-up path is set in both Initialize and StartupComplete, so whichever
                // runs first gives ApplicationBaseCaller a base directory.
                ApplicationBaseCaller.StartupPath = this.ADXAppDomain.BaseDirectory;
                // BaseDirectory is the folder the add-in's application domain loaded from.
                Logger.LogToFile("Initialize at:" + ApplicationBaseCaller.StartupPath);

            }
            catch (Exception ex)
            {
            }
        }

        private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            try
            {
                Logger.LogToFile("startup");
                // Same value as in AddinInitialize, set again here.
                ApplicationBaseCaller.StartupPath = this.ADXAppDomain.BaseDirectory;
                Logger.LogToFile("startup at:" + ApplicationBaseCaller.StartupPath);

            }
            catch (Exception ex)
            {
            }

        }

        private void AddinModule_OnError(ADXErrorEventArgs e)
        {
            try
            {
                // Appends the inner exception's message only when one exists; otherwise an empty
                // string is added.
                Logger.LogToFile("error" + e.ADXError.Message + " " + (e.ADXError.InnerException == null ? "" : e.ADXError.InnerException.Message));
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Returns an empty string when the lookup throws, so callers pass "" rather than null to
        /// the notes application.
        /// </summary>
        public static string GetUNCPath(string path)
        {

            string uncpath;

            try
            {

                // Any exception from the lookup is swallowed here and turned into an empty path.
                uncpath = ShareCollection.PathToUnc(path);

               
            }
            catch (Exception ex)
            {
                uncpath = "";

            }
            return uncpath;
        }

        private void adxWordEvents_WindowActivate(object sender, object hostObj,
    object window)
        {

            // Window activation and DocumentOpen both route through OpenWord, so one document can
            // be reported by both events.
            OpenWord(hostObj);
           

        }

        private void OpenWord(object hostObj)
        {
            try
            {
                // When hostObj is not a Word document, doc is null and the NullReferenceException
                // on doc.Name is caught and logged below.
                Microsoft.Office.Interop.Word._Document doc = hostObj as Microsoft.Office.Interop.Word._Document;
                // Name and UNC path are each passed twice, matching the parameter layout that
                // CallExeWord expects.
                ApplicationBaseCaller.CallExeWord("Document", doc.Name,
                  GetUNCPath(doc.FullName), doc.Name,
                  GetUNCPath(doc.FullName));

            }
            catch (Exception ex)
            {
                // Uses the Logger overload that takes the exception itself, not just its message.
                Logger.LogToFile("Word activate: ", ex);
            }
        }

        private void OpenExcel(object hostObj)
        {
            try
            {
                // Sheet and window events can arrive with no workbook, so null is skipped before
                // any cast.
                if (hostObj == null) return;
                // A non-null object that is not a workbook still casts to null here, and the
                // resulting exception is logged below.
                Microsoft.Office.Interop.Excel._Workbook doc = hostObj as Microsoft.Office.Interop.Excel._Workbook;
                ApplicationBaseCaller.CallExeExcel("Document", doc.Name,
                  GetUNCPath(doc.FullName), doc.Name,
                  GetUNCPath(doc.FullName));

            }
            catch (Exception ex)
            {
                Logger.LogToFile("Excel activate: ", ex);
            }
        }

        private void adxWordEvents_DocumentOpen(object sender, object hostObj)
        {

            OpenWord(hostObj);
           

        }

        private void adxPowerPointEvents_WindowActivate(object sender,
    object hostObj, object window)
        {
          
        }

        private void adxExcelEvents_WindowActivate(object sender, object hostObj,
    object window)
        {
            // For Excel window activation, hostObj is passed to OpenExcel as the workbook.
            OpenExcel(hostObj);
        }

        private void adxFrontPageEvents_WindowActivate(object sender, object hostObj)
        {
           
        }

        private void adxInfoPathEvents_WindowActivate(object sender, object document,
    object window)
        {
            
        }

        /// <summary>
        /// Sheet activation reports the sheet's workbook again, so switching sheets resends the
        /// same document.
        /// </summary>
        private void adxExcelEvents_SheetActivate(object sender, object hostObj)
        {
            Microsoft.Office.Interop.Excel._Worksheet sheet = hostObj as Microsoft.Office.Interop.Excel._Worksheet;
            // A worksheet's Parent is its workbook. A sheet that is not a _Worksheet, such as a
            // chart sheet, casts to null, and OpenExcel then returns without sending anything.
            OpenExcel(sheet == null ? null : sheet.Parent);
        }

        private void adxExcelEvents_SheetChange(object sender, object sheet, object range)
        {
            
        }

        
    }
}

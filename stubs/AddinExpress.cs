// Stand-in for Add-in Express (AddinExpress.MSO), which loads an add-in module into Office. Only
// the members that GumNotesOLConnector.AddinModule uses, plus the plain means a host needs:
// Startup starts the module, and each event component (kept in the module's GetContainer())
// has a Raise method for each event that the host fires.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    [Flags]
    public enum ADXOfficeHostApp
    {
        ohaExcel = 0x1, ohaWord = 0x2, ohaOutlook = 0x4, ohaPowerPoint = 0x8,
        ohaAccess = 0x10, ohaProject = 0x20, ohaFrontPage = 0x40
    }

    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXError_EventHandler(ADXErrorEventArgs e);
    public delegate void ADXOlInspector_EventHandler(object sender, object inspector, string folderName);
    public delegate void ADXOlExplorer_EventHandler(object sender, object explorer);
    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXHostActiveObject_EventHandler(object sender, object hostObj);
    public delegate void ADXHostWindow_EventHandler(object sender, object hostObj, object window);
    public delegate void ADXExcelSheet_EventHandler(object sender, object sheet, object range);
    public delegate void ADXInfoPathWindow_EventHandler(object sender, object document, object window);

    public class ADXErrorEventArgs : EventArgs
    {
        public ADXErrorEventArgs(Exception error) { ADXError = error; }
        public Exception ADXError { get; private set; }
    }

    public class ADXAddinModule : Component
    {
        private const string OfficeKey = @"Software\Microsoft\Office\";

        public string AddinName { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
        public object HostApplication { get; private set; }
        public AppDomain ADXAppDomain { get { return AppDomain.CurrentDomain; } }

        public event ADXEvents_EventHandler AddinInitialize;
        public event ADXEvents_EventHandler AddinStartupComplete;
        public event ADXError_EventHandler OnError;

        public virtual IContainer GetContainer() { return null; }
        public virtual void UninstallControls() { }

        /// <summary>The host loads the module: initialize, then startup complete.</summary>
        public void Startup(object hostApplication)
        {
            // HostApplication is only what Startup is given (null in the example), whereas Add-in
            // Express holds the host's Application object there.
            HostApplication = hostApplication;
            if (AddinInitialize != null) AddinInitialize(this, EventArgs.Empty);
            if (AddinStartupComplete != null) AddinStartupComplete(this, EventArgs.Empty);
        }

        public void RaiseError(Exception error)
        {
            // OnError fires in this stub only when RaiseError is called, while Add-in Express
            // raises it for exceptions thrown in the add-in's event handlers.
            if (OnError != null) OnError(new ADXErrorEventArgs(error));
        }

        /// <summary>Records the add-in for each Office application it supports, as Office finds add-ins.</summary>
        public static void ADXRegister(Type t)
        {
            ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t);
            foreach (ADXOfficeHostApp app in Enum.GetValues(typeof(ADXOfficeHostApp)))
            {
                if ((module.SupportedApps & app) == 0) continue;
                RegistryKey key = Registry.CurrentUser.CreateSubKey(AddinKey(app, t));
                key.SetValue("FriendlyName", module.AddinName ?? t.Name);
                key.SetValue("LoadBehavior", 3);
                key.Close();
            }
        }

        public static void ADXUnregister(Type t)
        {
            foreach (ADXOfficeHostApp app in Enum.GetValues(typeof(ADXOfficeHostApp)))
                Registry.CurrentUser.DeleteSubKeyTree(AddinKey(app, t), false);
        }

        public static string AddinKey(ADXOfficeHostApp app, Type t)
        {
            return OfficeKey + app.ToString().Substring(3) + @"\Addins\" + ProgIdOf(t);
        }

        private static string ProgIdOf(Type t)
        {
            object[] ids = t.GetCustomAttributes(typeof(ProgIdAttribute), false);
            return ids.Length > 0 ? ((ProgIdAttribute)ids[0]).Value : t.FullName;
        }
    }

    public class ADXComponent : Component
    {
        public ADXComponent(IContainer container) { container.Add(this); }
    }

    public class ADXOutlookAppEvents : ADXComponent
    {
        public ADXOutlookAppEvents(IContainer container) : base(container) { }
        public event ADXOlInspector_EventHandler InspectorActivate;
        public event ADXOlExplorer_EventHandler ExplorerSelectionChange;

        public void RaiseInspectorActivate(object inspector, string folderName)
        {
            if (InspectorActivate != null) InspectorActivate(this, inspector, folderName);
        }

        public void RaiseExplorerSelectionChange(object explorer)
        {
            if (ExplorerSelectionChange != null) ExplorerSelectionChange(this, explorer);
        }
    }

    public class ADXCommandBar : ADXComponent
    {
        public ADXCommandBar(IContainer container) : base(container) { Controls = new ArrayList(); }
        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public ArrayList Controls { get; private set; }
        public int UpdateCounter { get; set; }
        public bool UseForRibbon { get; set; }
    }

    public class ADXCommandBarButton : ADXComponent
    {
        public ADXCommandBarButton(IContainer container) : base(container) { }
        public string Caption { get; set; }
        public string ControlTag { get; set; }
        public Color ImageTransparentColor { get; set; }
        public int UpdateCounter { get; set; }
        public event ADXClick_EventHandler Click;

        public void RaiseClick()
        {
            if (Click != null) Click(this);
        }
    }

    public class ADXExcelAppEvents : ADXComponent
    {
        public ADXExcelAppEvents(IContainer container) : base(container) { }
        public event ADXHostActiveObject_EventHandler SheetActivate;
        public event ADXExcelSheet_EventHandler SheetChange;
        public event ADXHostWindow_EventHandler WindowActivate;

        public void RaiseSheetActivate(object hostObj)
        {
            if (SheetActivate != null) SheetActivate(this, hostObj);
        }

        public void RaiseWindowActivate(object hostObj, object window)
        {
            if (WindowActivate != null) WindowActivate(this, hostObj, window);
        }
    }

    public class ADXWordAppEvents : ADXComponent
    {
        public ADXWordAppEvents(IContainer container) : base(container) { }
        public event ADXHostActiveObject_EventHandler DocumentOpen;
        public event ADXHostWindow_EventHandler WindowActivate;

        public void RaiseDocumentOpen(object hostObj)
        {
            if (DocumentOpen != null) DocumentOpen(this, hostObj);
        }

        public void RaiseWindowActivate(object hostObj, object window)
        {
            if (WindowActivate != null) WindowActivate(this, hostObj, window);
        }
    }

    public class ADXFrontPageAppEvents : ADXComponent
    {
        public ADXFrontPageAppEvents(IContainer container) : base(container) { }
        public event ADXHostActiveObject_EventHandler WindowActivate;
    }

    public class ADXInfoPathAppEvents : ADXComponent
    {
        public ADXInfoPathAppEvents(IContainer container) : base(container) { }
        public event ADXInfoPathWindow_EventHandler WindowActivate;
    }

    public class ADXPowerPointAppEvents : ADXComponent
    {
        public ADXPowerPointAppEvents(IContainer container) : base(container) { }
        public event ADXHostWindow_EventHandler WindowActivate;
    }
}

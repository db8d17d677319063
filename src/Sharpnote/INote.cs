/*
 * Defines the contract for a note: a key, text content, and created and modified timestamps, all
 * readable and writable by callers.
 */
namespace Sharpnote {
    using System;
    using Newtonsoft.Json;

    public interface INote {
        #region Properties

        String Key {
            get;
            set;
        }

        String Content {
            get;
            set;
        }

        DateTime Modified {
            get;
            set;
        }

        DateTime Created {
            get;
            set;
        }

        #endregion
    }
}

namespace GreekEjReadUI
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Localize
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Localize()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("GreekEjReadUI.Localize", typeof(Localize).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string MSG_SAVE_DIR_NOT_EXISTS
        {
            get
            {
                return ResourceManager.GetString("MSG_SAVE_DIR_NOT_EXISTS", resourceCulture);
            }
        }

        internal static string MSG_GSIS_ERROR
        {
            get
            {
                return ResourceManager.GetString("MSG_GSIS_ERROR", resourceCulture);
            }
        }

        internal static string MSG_NOKEY_ERROR
        {
            get
            {
                return ResourceManager.GetString("MSG_NOKEY_ERROR", resourceCulture);
            }
        }

        internal static string MSG_SAVED
        {
            get
            {
                return ResourceManager.GetString("MSG_SAVED", resourceCulture);
            }
        }

        internal static string MSG_ERR_FISCALID_EMPTY
        {
            get
            {
                return ResourceManager.GetString("MSG_ERR_FISCALID_EMPTY", resourceCulture);
            }
        }

        internal static string MSG_BACKUP_COMPLETED
        {
            get
            {
                return ResourceManager.GetString("MSG_BACKUP_COMPLETED", resourceCulture);
            }
        }

        internal static string TITLE_LIST_SFILE
        {
            get
            {
                return ResourceManager.GetString("TITLE_LIST_SFILE", resourceCulture);
            }
        }

        internal static string TITLE_LIST_AFILE
        {
            get
            {
                return ResourceManager.GetString("TITLE_LIST_AFILE", resourceCulture);
            }
        }

        internal static string ERR_GSIS_SUCCESS
        {
            get
            {
                return ResourceManager.GetString("ERR_GSIS_SUCCESS", resourceCulture);
            }
        }

        internal static string ERR_GSIS_WRONG_FILE
        {
            get
            {
                return ResourceManager.GetString("ERR_GSIS_WRONG_FILE", resourceCulture);
            }
        }

        internal static string ERR_GSIS_SERIAL_NUMBER
        {
            get
            {
                return ResourceManager.GetString("ERR_GSIS_SERIAL_NUMBER", resourceCulture);
            }
        }

        internal static string ERR_GSIS_Z_SUBMITTED
        {
            get
            {
                return ResourceManager.GetString("ERR_GSIS_Z_SUBMITTED", resourceCulture);
            }
        }

        internal static string ERR_GSIS_Z_MISSING
        {
            get
            {
                return ResourceManager.GetString("ERR_GSIS_Z_MISSING", resourceCulture);
            }
        }

        internal static string ERR_GSIS_GENERAL
        {
            get
            {
                return ResourceManager.GetString("ERR_GSIS_GENERAL", resourceCulture);
            }
        }

        internal static string E_SUCCESS
        {
            get
            {
                return ResourceManager.GetString("E_SUCCESS", resourceCulture);
            }
        }

        internal static string E_FILE_OPEN
        {
            get
            {
                return ResourceManager.GetString("E_FILE_OPEN", resourceCulture);
            }
        }

        internal static string E_FILE_WRITE
        {
            get
            {
                return ResourceManager.GetString("E_FILE_WRITE", resourceCulture);
            }
        }

        internal static string E_LOG_OPEN
        {
            get
            {
                return ResourceManager.GetString("E_LOG_OPEN", resourceCulture);
            }
        }

        internal static string E_DEVICE_NAME
        {
            get
            {
                return ResourceManager.GetString("E_DEVICE_NAME", resourceCulture);
            }
        }

        internal static string E_DEVICE_NOT_VALID
        {
            get
            {
                return ResourceManager.GetString("E_DEVICE_NOT_VALID", resourceCulture);
            }
        }

        internal static string E_DEVICE_READ
        {
            get
            {
                return ResourceManager.GetString("E_DEVICE_READ", resourceCulture);
            }
        }

        internal static string E_DEVICE_COMOPEN
        {
            get
            {
                return ResourceManager.GetString("E_DEVICE_COMOPEN", resourceCulture);
            }
        }

        internal static string E_COM_GETSTATUS
        {
            get
            {
                return ResourceManager.GetString("E_COM_GETSTATUS", resourceCulture);
            }
        }

        internal static string E_COM_EJNOTPRESENT
        {
            get
            {
                return ResourceManager.GetString("E_COM_EJNOTPRESENT", resourceCulture);
            }
        }

        internal static string E_FM_GETSTATUS
        {
            get
            {
                return ResourceManager.GetString("E_FM_GETSTATUS", resourceCulture);
            }
        }

        internal static string E_FM_NOFISC
        {
            get
            {
                return ResourceManager.GetString("E_FM_NOFISC", resourceCulture);
            }
        }

        internal static string E_FM_SENDCOMMAND
        {
            get
            {
                return ResourceManager.GetString("E_FM_SENDCOMMAND", resourceCulture);
            }
        }

        internal static string E_FM_WAITRX
        {
            get
            {
                return ResourceManager.GetString("E_FM_WAITRX", resourceCulture);
            }
        }

        internal static string E_ECRNOTRANSFER
        {
            get
            {
                return ResourceManager.GetString("E_ECRNOTRANSFER", resourceCulture);
            }
        }

        internal static string E_EJNOTFOUND
        {
            get
            {
                return ResourceManager.GetString("E_EJNOTFOUND", resourceCulture);
            }
        }

        internal static string E_ABORT_FROM_USER
        {
            get
            {
                return ResourceManager.GetString("E_ABORT_FROM_USER", resourceCulture);
            }
        }
    }
}

/*
 * Reads and writes the appSettings section of the configuration that belongs to irisRefactor.exe
 * in the application's startup folder, one key at a time, and groups those keys into plain objects
 * that hold strings. In ConfigMethod, all file access goes through GetAppConfig and
 * UpdateAppConfig. The Get methods fill ConfigModel (with its nested DoorConfig, PrintConfig and
 * WorkConfig), DbConfig and TempConfig from the file. The Init methods build hard-coded defaults
 * without touching the file, and the Save methods write each property back under the same key.
 * Values stay strings throughout; nothing here parses, converts or range-checks them.
 */
using System.Windows.Forms;
using System.Configuration;

namespace IrisSetting
{
    /// <summary>
    /// Static helpers with no state of their own. Every read and write reopens the configuration,
    /// so a value saved by one call is what the next read sees, and there is no cached copy to
    /// refresh.
    /// </summary>
    public class ConfigMethod
    {
        /// <summary>
        /// 获取应用程序配置信息
        /// </summary>
        /// <param name="strKey">参数名称（调用时相应名称）</param>
        /// <returns>参数值</returns>
        public static string GetAppConfig(string strKey)
        {
            // The path names the executable itself, not a .config file. OpenExeConfiguration loads
            // the configuration that belongs to that executable, so this tool edits the settings
            // of irisRefactor.exe beside it, not its own settings.
            string file = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "irisRefactor.exe");
            Configuration config = ConfigurationManager.OpenExeConfiguration(file);
            // A linear scan using string ==, which is ordinal and case-sensitive. A key that
            // differs only in letter case, an absent key and an empty appSettings section all fall
            // through to the null return below.
            foreach (string key in config.AppSettings.Settings.AllKeys)
            {
                if (key == strKey)
                {
                    return config.AppSettings.Settings[strKey].Value;
                }
            }
            // Callers get null for a missing key, and the Get methods store that null unchanged.
            // In SettingForm.SetValue a null shows as an unchecked box or a combo box with no
            // selection.
            return null;
        }

        /// <summary>
        /// 更新应用程序配置信息
        /// </summary>
        /// <param name="newKey">参数名称（调用时相应名称）</param>
        /// <param name="newValue">参数值（更新信息）</param>
        public static void UpdateAppConfig(string newKey, string newValue)
        {
            // Each call opens its own fresh copy of the configuration, so the Save below persists
            // only this one key.
            string file = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "irisRefactor.exe");
            Configuration config = ConfigurationManager.OpenExeConfiguration(file);
            // This only changes an existing entry and never adds one, so newKey must already be
            // present in appSettings.
            config.AppSettings.Settings[newKey].Value = newValue;
            // Save writes the whole configuration back at once. Because each Save method calls
            // this once per key, the file is rewritten once per key, and keys written before a
            // failing call stay changed.
            config.Save();
        }

        /// <summary>
        /// 获取全部的configModel
        /// </summary>
        /// <returns>configModel</returns>
        public static ConfigModel GetConfigModel()
        {
            // Builds a fresh model from sixteen keys. The nested objects created below replace the
            // empty ones that ConfigModel allocates in its field initialisers.
            ConfigModel configModel = new ConfigModel();
            configModel.FormType = GetAppConfig("formType");
            configModel.MotherboardType = GetAppConfig("motherboardType");
            configModel.Language = GetAppConfig("language");
            configModel.RejectTimeOut = GetAppConfig("rejectTimeOut");
            configModel.ShowTimeFailure = GetAppConfig("showTimeFailure");
            configModel.ShowTimeSuccess = GetAppConfig("showTimeSuccess");
            // Every key is top-level in appSettings. The door, print and work groups exist only in
            // memory, so moving a property between groups needs no change to the file.
            DoorConfig doorConfig = new DoorConfig();
            doorConfig.DoorSystemEnable = GetAppConfig("doorSystemEnable");
            doorConfig.NeedPermisson = GetAppConfig("needPermisson");
            doorConfig.SerialPort = GetAppConfig("serialPort");
            doorConfig.SleepTime = GetAppConfig("sleepTime");
            // checkTemp is read into the door group. SaveConfigModel writes it last, after
            // workEnable, under the same key, so the order only matters for which keys are already
            // stored if a save stops partway.
            doorConfig.CheckTemp = GetAppConfig("checkTemp");
            PrintConfig printConfig = new PrintConfig();
            printConfig.PrintEnable = GetAppConfig("printEnable");
            printConfig.DeviceSN = GetAppConfig("deviceSN");
            printConfig.DestIp = GetAppConfig("destIp");
            printConfig.DestPort = GetAppConfig("destPort");
            WorkConfig workConfig = new WorkConfig();
            // The work group carries a single key, workEnable.
            workConfig.WorkEnable = GetAppConfig("workEnable");
            configModel.DoorConfig = doorConfig;
            configModel.PrintConfig = printConfig;
            configModel.WorkConfig = workConfig;
            return configModel;
        }

        /// <summary>
        /// 保存全部的configModel
        /// </summary>
        /// <param name="configModel"></param>
        public static void SaveConfigModel(ConfigModel configModel)
        {
            // Writes the same sixteen keys that GetConfigModel reads, each through its own
            // open-and-save cycle. DoorConfig, PrintConfig and WorkConfig must not be null, or the
            // first access to one of them throws and the keys after it are not written.
            UpdateAppConfig("formType", configModel.FormType);
            UpdateAppConfig("motherboardType", configModel.MotherboardType);
            UpdateAppConfig("language", configModel.Language);
            UpdateAppConfig("rejectTimeOut", configModel.RejectTimeOut);
            UpdateAppConfig("showTimeFailure", configModel.ShowTimeFailure);
            UpdateAppConfig("showTimeSuccess", configModel.ShowTimeSuccess);
            UpdateAppConfig("doorSystemEnable", configModel.DoorConfig.DoorSystemEnable);
            UpdateAppConfig("needPermisson", configModel.DoorConfig.NeedPermisson);
            UpdateAppConfig("serialPort", configModel.DoorConfig.SerialPort);
            UpdateAppConfig("sleepTime", configModel.DoorConfig.SleepTime);
            UpdateAppConfig("printEnable", configModel.PrintConfig.PrintEnable);
            UpdateAppConfig("deviceSN", configModel.PrintConfig.DeviceSN);
            UpdateAppConfig("destIp", configModel.PrintConfig.DestIp);
            UpdateAppConfig("destPort", configModel.PrintConfig.DestPort);
            UpdateAppConfig("workEnable", configModel.WorkConfig.WorkEnable);
            // checkTemp comes last, out of its group's order. A partial failure earlier in the
            // list leaves it unchanged in the file.
            UpdateAppConfig("checkTemp", configModel.DoorConfig.CheckTemp);
        }

        /// <summary>
        /// 初始化设置信息
        /// </summary>
        /// <returns>configModel</returns>
        public static ConfigModel InitConfigModel()
        {
            // Defaults are built in memory only; nothing reaches the file until the model is
            // passed to SaveConfigModel. They use the same string codes that the Get methods
            // return, so callers treat a default and a stored value the same way.
            ConfigModel configModel = new ConfigModel();
            configModel.FormType = "1";
            configModel.MotherboardType = "2";
            configModel.Language = "1";
            // Timing defaults are plain digit strings such as "10000" and "3000". They are not
            // checked to be numeric here.
            configModel.RejectTimeOut = "10000";
            configModel.ShowTimeFailure = "3000";
            configModel.ShowTimeSuccess = "3000";
            DoorConfig doorConfig = new DoorConfig();
            // Flags use the lowercase strings "false" and "true". SettingForm.SetValue checks a
            // box only for the exact text "true", so a flag written in another case would show as
            // unchecked.
            doorConfig.DoorSystemEnable = "false";
            doorConfig.NeedPermisson = "false";
            doorConfig.SerialPort = "COM1";
            doorConfig.SleepTime = "1000";
            doorConfig.CheckTemp = "false";
            PrintConfig printConfig = new PrintConfig();
            printConfig.PrintEnable = "false";
            printConfig.DeviceSN = "JG_DY_1201";
            printConfig.DestIp = "203.0.113.1";
            printConfig.DestPort = "2055";
            WorkConfig workConfig = new WorkConfig();
            workConfig.WorkEnable = "false";
            configModel.DoorConfig = doorConfig;
            configModel.PrintConfig = printConfig;
            configModel.WorkConfig = workConfig;
            return configModel;
        }

        /// <summary>
        /// 获取数据库设置信息
        /// </summary>
        /// <returns>dbConfig</returns>
        public static DbConfig GetDbConfig()
        {
            // Reads twelve database and network keys in the same order that SaveDbConfig writes
            // them. Ports and addresses stay text, so a missing or non-numeric port is not
            // detected here.
            DbConfig dbConfig = new DbConfig();
            dbConfig.SqlType = GetAppConfig("sqlType");
            dbConfig.LocalDatabaseName = GetAppConfig("localDatabaseName");
            dbConfig.LocalDatabasePort = GetAppConfig("localDatabasePort");
            dbConfig.LocalDatabaseUser = GetAppConfig("localDatabaseUser");
            dbConfig.LocalDatabasePassword = GetAppConfig("localDatabasePassword");
            dbConfig.ServerIp = GetAppConfig("serverIp");
            dbConfig.ServerDatabaseName = GetAppConfig("serverDatabaseName");
            dbConfig.ServerDatabasePort = GetAppConfig("serverDatabasePort");
            dbConfig.ServerDatabaseUser = GetAppConfig("serverDatabaseUser");
            dbConfig.ServerDatabasePassword = GetAppConfig("serverDatabasePassword");
            dbConfig.ServerAppPort = GetAppConfig("serverAppPort");
            dbConfig.ListenPort = GetAppConfig("listenPort");
            return dbConfig;
        }

        /// <summary>
        /// 保存数据库设置信息
        /// </summary>
        /// <param name="dbConfig">dbConfig</param>
        public static void SaveDbConfig(DbConfig dbConfig)
        {
            // Each key is saved separately. If an update fails, database keys earlier in this list
            // are already written and later ones keep their old values.
            UpdateAppConfig("sqlType", dbConfig.SqlType);
            UpdateAppConfig("localDatabaseName", dbConfig.LocalDatabaseName);
            UpdateAppConfig("localDatabasePort", dbConfig.LocalDatabasePort);
            UpdateAppConfig("localDatabaseUser", dbConfig.LocalDatabaseUser);
            UpdateAppConfig("localDatabasePassword", dbConfig.LocalDatabasePassword);
            UpdateAppConfig("serverIp", dbConfig.ServerIp);
            UpdateAppConfig("serverDatabaseName", dbConfig.ServerDatabaseName);
            UpdateAppConfig("serverDatabasePort", dbConfig.ServerDatabasePort);
            UpdateAppConfig("serverDatabaseUser", dbConfig.ServerDatabaseUser);
            UpdateAppConfig("serverDatabasePassword", dbConfig.ServerDatabasePassword);
            UpdateAppConfig("serverAppPort", dbConfig.ServerAppPort);
            UpdateAppConfig("listenPort", dbConfig.ListenPort);
        }

        /// <summary>
        /// 初始化数据库设置信息
        /// </summary>
        /// <returns>dbConfig</returns>
        public static DbConfig InitDbConfig()
        {
            // Default database settings built in memory. The local and server entries share the
            // same name, port and account defaults, and every value is text like the stored ones.
            DbConfig dbConfig = new DbConfig();
            dbConfig.SqlType = "1";
            dbConfig.LocalDatabaseName = "raldeza_iris_temperature";
            dbConfig.LocalDatabasePort = "3306";
            dbConfig.LocalDatabaseUser = "root";
            dbConfig.LocalDatabasePassword = "root";
            dbConfig.ServerIp = "192.168.8.107";
            dbConfig.ServerDatabaseName = "raldeza_iris_temperature";
            dbConfig.ServerDatabasePort = "3306";
            dbConfig.ServerDatabaseUser = "root";
            dbConfig.ServerDatabasePassword = "root";
            dbConfig.ServerAppPort = "20005";
            dbConfig.ListenPort = "8000";
            return dbConfig;
        }

        /// <summary>
        /// 获取温度设置信息
        /// </summary>
        /// <returns>tempConfig</returns>
        public static TempConfig GetTempConfig()
        {
            // Reads fifteen temperature keys. Decimal strings such as "26.4" are not parsed here,
            // so their format is exactly what the file holds.
            TempConfig tempConfig = new TempConfig();
            tempConfig.Correction = GetAppConfig("correction");
            tempConfig.ParamRegion0 = GetAppConfig("paramRegion0");
            tempConfig.ParamRegion11 = GetAppConfig("paramRegion11");
            tempConfig.ParamRegion12 = GetAppConfig("paramRegion12");
            tempConfig.ParamRegion21 = GetAppConfig("paramRegion21");
            tempConfig.ParamRegion22 = GetAppConfig("paramRegion22");
            tempConfig.ParamRegion31 = GetAppConfig("paramRegion31");
            tempConfig.ParamRegion32 = GetAppConfig("paramRegion32");
            tempConfig.Separate0 = GetAppConfig("separate0");
            tempConfig.Separate1 = GetAppConfig("separate1");
            tempConfig.Separate2 = GetAppConfig("separate2");
            tempConfig.Separate3 = GetAppConfig("separate3");
            tempConfig.ParamHigh = GetAppConfig("paramHigh");
            tempConfig.Tnor = GetAppConfig("tnor");
            tempConfig.Tabnor = GetAppConfig("tabnor");
            return tempConfig;
        }

        /// <summary>
        /// 保存温度设置信息
        /// </summary>
        /// <param name="tempConfig">tempConfig</param>
        public static void SaveTempConfig(TempConfig tempConfig)
        {
            // Writes the same fifteen keys that GetTempConfig reads, in the same order, one file
            // save per key.
            UpdateAppConfig("correction", tempConfig.Correction);
            UpdateAppConfig("paramRegion0", tempConfig.ParamRegion0);
            UpdateAppConfig("paramRegion11", tempConfig.ParamRegion11);
            UpdateAppConfig("paramRegion12", tempConfig.ParamRegion12);
            UpdateAppConfig("paramRegion21", tempConfig.ParamRegion21);
            UpdateAppConfig("paramRegion22", tempConfig.ParamRegion22);
            UpdateAppConfig("paramRegion31", tempConfig.ParamRegion31);
            UpdateAppConfig("paramRegion32", tempConfig.ParamRegion32);
            UpdateAppConfig("separate0", tempConfig.Separate0);
            UpdateAppConfig("separate1", tempConfig.Separate1);
            UpdateAppConfig("separate2", tempConfig.Separate2);
            UpdateAppConfig("separate3", tempConfig.Separate3);
            UpdateAppConfig("paramHigh", tempConfig.ParamHigh);
            UpdateAppConfig("tnor", tempConfig.Tnor);
            UpdateAppConfig("tabnor", tempConfig.Tabnor);
        }

        /// <summary>
        /// 初始化温度设置信息
        /// </summary>
        /// <returns>tempConfig</returns>
        public static TempConfig InitTempConfig()
        {
            TempConfig tempConfig = new TempConfig();
            // Numbers are kept as text with a period as the decimal point, for example "0.3" and
            // "26.4", in exactly the form they will be written to the file.
            tempConfig.Correction = "0.0";
            tempConfig.ParamRegion0 = "0";
            tempConfig.ParamRegion11 = "0.3";
            tempConfig.ParamRegion12 = "26.4";
            tempConfig.ParamRegion21 = "0.2";
            tempConfig.ParamRegion22 = "29.6";
            tempConfig.ParamRegion31 = "0.3";
            tempConfig.ParamRegion32 = "26.2";
            // Separate0 to Separate3 default to a rising sequence of 0, 2, 4 and 7.
            tempConfig.Separate0 = "0";
            tempConfig.Separate1 = "2";
            tempConfig.Separate2 = "4";
            tempConfig.Separate3 = "7";
            tempConfig.ParamHigh = "0.5";
            tempConfig.Tnor = "7.3";
            tempConfig.Tabnor = "9";
            return tempConfig;
        }
    }

    /// <summary>
    /// Plain holder for the general settings plus three nested groups. Every accessor stores or
    /// returns its value unchanged, with no checks.
    /// </summary>
    public class ConfigModel
    {
        /// <summary>
        /// 界面类型，1为双屏，2为单屏
        /// </summary>
        private string formType;

        /// <summary>
        /// 串口类型，1为ImageLib主板，2为TOSHIBA主板
        /// </summary>
        private string motherboardType;

        /// <summary>
        /// 使用语言，1为中文，2为英文
        /// </summary>
        private string language;

        /// <summary>
        /// 拒绝超时时间
        /// </summary>
        private string rejectTimeOut;

        /// <summary>
        /// 通过显示界面时间
        /// </summary>
        private string showTimeSuccess;

        /// <summary>
        /// 拒绝显示界面时间
        /// </summary>
        private string showTimeFailure;

        public string FormType
        {
            get
            {
                return formType;
            }

            set
            {
                formType = value;
            }
        }

        public string MotherboardType
        {
            get
            {
                return motherboardType;
            }

            set
            {
                motherboardType = value;
            }
        }

        public string Language
        {
            get
            {
                return language;
            }

            set
            {
                language = value;
            }
        }

        public string RejectTimeOut
        {
            get
            {
                return rejectTimeOut;
            }

            set
            {
                rejectTimeOut = value;
            }
        }

        public string ShowTimeSuccess
        {
            get
            {
                return showTimeSuccess;
            }

            set
            {
                showTimeSuccess = value;
            }
        }

        public string ShowTimeFailure
        {
            get
            {
                return showTimeFailure;
            }

            set
            {
                showTimeFailure = value;
            }
        }

        /// <summary>
        /// The setter accepts any object, including null. GetConfigModel assigns a new DoorConfig
        /// here, while SaveConfigModel and SettingForm.ShowConfig read through this property
        /// without a null check.
        /// </summary>
        public DoorConfig DoorConfig
        {
            get
            {
                return doorConfig;
            }

            set
            {
                doorConfig = value;
            }
        }

        /// <summary>
        /// Like DoorConfig, this can be replaced or set to null. SaveConfigModel relies on it being
        /// non-null.
        /// </summary>
        public PrintConfig PrintConfig
        {
            get
            {
                return printConfig;
            }

            set
            {
                printConfig = value;
            }
        }

        /// <summary>
        /// Holds the single workEnable flag. SaveConfigModel dereferences it, so it must not be
        /// null when saving.
        /// </summary>
        public WorkConfig WorkConfig
        {
            get
            {
                return workConfig;
            }

            set
            {
                workConfig = value;
            }
        }

        /// <summary>
        /// These field initialisers run before any constructor body, even though they appear after
        /// the properties. They give every new ConfigModel its own non-null nested objects, which
        /// lets SettingForm.btnSave_Click set values such as DoorConfig.SerialPort straight after
        /// construction.
        /// </summary>
        private DoorConfig doorConfig = new DoorConfig();
        private PrintConfig printConfig = new PrintConfig();
        private WorkConfig workConfig = new WorkConfig();
    }

    /// <summary>
    /// Door-control group of five string values, each stored under its own top-level key with the
    /// same name as its property but starting lowercase.
    /// </summary>
    public class DoorConfig
    {
        /// <summary>
        /// 门禁系统是否开启
        /// </summary>
        private string doorSystemEnable;

        /// <summary>
        /// 是否需要权限验证
        /// </summary>
        private string needPermisson;

        /// <summary>
        /// 开门端口
        /// </summary>
        private string serialPort;

        /// <summary>
        /// 开门持续时间
        /// </summary>
        private string sleepTime;

        /// <summary>
        /// 是否验温
        /// </summary>
        private string checkTemp;

        /// <summary>
        /// Holds "true" or "false" as text. SettingForm treats any other text as unchecked.
        /// </summary>
        public string DoorSystemEnable
        {
            get
            {
                return doorSystemEnable;
            }

            set
            {
                doorSystemEnable = value;
            }
        }

        public string NeedPermisson
        {
            get
            {
                return needPermisson;
            }

            set
            {
                needPermisson = value;
            }
        }

        /// <summary>
        /// Holds the port name as free text, with no check that such a port exists.
        /// </summary>
        public string SerialPort
        {
            get
            {
                return serialPort;
            }

            set
            {
                serialPort = value;
            }
        }

        public string SleepTime
        {
            get
            {
                return sleepTime;
            }

            set
            {
                sleepTime = value;
            }
        }

        public string CheckTemp
        {
            get
            {
                return checkTemp;
            }

            set
            {
                checkTemp = value;
            }
        }
    }

    /// <summary>
    /// Four string values mapped to printEnable, deviceSN, destIp and destPort. The address and
    /// port are kept as text and are not validated.
    /// </summary>
    public class PrintConfig
    {
        /// <summary>
        /// 是否打印开启
        /// </summary>
        private string printEnable;

        /// <summary>
        /// 设备编号
        /// </summary>
        private string deviceSN;

        /// <summary>
        /// 目标ip
        /// </summary>
        private string destIp;

        /// <summary>
        /// 目标端口
        /// </summary>
        private string destPort;

        public string PrintEnable
        {
            get
            {
                return printEnable;
            }

            set
            {
                printEnable = value;
            }
        }

        public string DeviceSN
        {
            get
            {
                return deviceSN;
            }

            set
            {
                deviceSN = value;
            }
        }
        public string DestIp
        {
            get
            {
                return destIp;
            }

            set
            {
                destIp = value;
            }
        }

        public string DestPort
        {
            get
            {
                return destPort;
            }

            set
            {
                destPort = value;
            }
        }
    }

    /// <summary>
    /// Twelve of its properties map one-to-one to appSettings keys named like the property with a
    /// lowercase first letter, for example ServerIp to "serverIp".
    /// </summary>
    public class DbConfig
    {
        /// <summary>
        /// 数据库种类，1为mysql
        /// </summary>
        private string sqlType;

        /// <summary>
        /// 本地数据库名
        /// </summary>
        private string localDatabaseName;

        /// <summary>
        /// 本地数据库端口号
        /// </summary>
        private string localDatabasePort;

        /// <summary>
        /// 本地数据库User
        /// </summary>
        private string localDatabaseUser;

        /// <summary>
        /// 本地数据库Password
        /// </summary>
        private string localDatabasePassword;

        /// <summary>
        /// 服务器地址
        /// </summary>
        private string serverIp;

        /// <summary>
        /// 服务器数据库名
        /// </summary>
        private string serverDatabaseName;

        /// <summary>
        /// 服务器数据库端口号
        /// </summary>
        private string serverDatabasePort;

        /// <summary>
        /// 服务器数据库User
        /// </summary>
        private string serverDatabaseUser;

        /// <summary>
        /// 服务器数据库Password
        /// </summary>
        private string serverDatabasePassword;

        /// <summary>
        /// 服务器端口
        /// </summary>
        private string serverAppPort;

        /// <summary>
        /// 监听端口
        /// </summary>
        private string listenPort;

        /// <summary>
        /// 应用缓存路径
        /// </summary>
        private string tmpPath;

        public string SqlType
        {
            get
            {
                return sqlType;
            }

            set
            {
                sqlType = value;
            }
        }

        public string LocalDatabaseName
        {
            get
            {
                return localDatabaseName;
            }

            set
            {
                localDatabaseName = value;
            }
        }

        public string LocalDatabasePort
        {
            get
            {
                return localDatabasePort;
            }

            set
            {
                localDatabasePort = value;
            }
        }

        public string LocalDatabaseUser
        {
            get
            {
                return localDatabaseUser;
            }

            set
            {
                localDatabaseUser = value;
            }
        }

        public string LocalDatabasePassword
        {
            get
            {
                return localDatabasePassword;
            }

            set
            {
                localDatabasePassword = value;
            }
        }

        public string ServerIp
        {
            get
            {
                return serverIp;
            }

            set
            {
                serverIp = value;
            }
        }

        public string ServerDatabaseName
        {
            get
            {
                return serverDatabaseName;
            }

            set
            {
                serverDatabaseName = value;
            }
        }

        public string ServerDatabasePort
        {
            get
            {
                return serverDatabasePort;
            }

            set
            {
                serverDatabasePort = value;
            }
        }

        public string ServerDatabaseUser
        {
            get
            {
                return serverDatabaseUser;
            }

            set
            {
                serverDatabaseUser = value;
            }
        }

        public string ServerDatabasePassword
        {
            get
            {
                return serverDatabasePassword;
            }

            set
            {
                serverDatabasePassword = value;
            }
        }

        public string ServerAppPort
        {
            get
            {
                return serverAppPort;
            }

            set
            {
                serverAppPort = value;
            }
        }

        public string ListenPort
        {
            get
            {
                return listenPort;
            }

            set
            {
                listenPort = value;
            }
        }

        public string TmpPath
        {
            get
            {
                return tmpPath;
            }

            set
            {
                tmpPath = value;
            }
        }
    }

    /// <summary>
    /// Fifteen of its properties map to the keys read by GetTempConfig. Each key is the property
    /// name with a lowercase first letter, for example ParamRegion11 to "paramRegion11" and Tnor to
    /// "tnor".
    /// </summary>
    public class TempConfig
    {
        /// <summary>
        /// 测温是否开启
        /// </summary>
        private string tempEnable;

        /// <summary>
        /// 温度修正
        /// </summary>
        private string correction;

        /// <summary>
        /// paramRegion0
        /// </summary>
        private string paramRegion0;

        /// <summary>
        /// These fields are filled only from the keys of the same names. Their values are never
        /// interpreted in this file.
        /// </summary>
        private string paramRegion11;
        private string paramRegion12;
        private string separate0;

        private string separate1;
        private string separate2;
        private string separate3;
        private string paramRegion21;
        private string paramRegion22;
        private string paramRegion31;
        private string paramRegion32;

        /// <summary>
        /// 高温偏移
        /// </summary>
        private string paramHigh;

        /// <summary>
        /// 温度正常临界值
        /// </summary>
        private string tnor;

        /// <summary>
        /// 温度异常临界值
        /// </summary>
        private string tabnor;

        /// <summary>
        /// Returns the stored string unchanged. It is null when the key was missing from the file.
        /// </summary>
        public string Correction
        {
            get
            {
                return correction;
            }

            set
            {
                correction = value;
            }
        }

        public string ParamRegion0
        {
            get
            {
                return paramRegion0;
            }

            set
            {
                paramRegion0 = value;
            }
        }

        public string ParamRegion11
        {
            get
            {
                return paramRegion11;
            }

            set
            {
                paramRegion11 = value;
            }
        }

        public string ParamRegion12
        {
            get
            {
                return paramRegion12;
            }

            set
            {
                paramRegion12 = value;
            }
        }

        public string Separate0
        {
            get
            {
                return separate0;
            }

            set
            {
                separate0 = value;
            }
        }

        public string Separate1
        {
            get
            {
                return separate1;
            }

            set
            {
                separate1 = value;
            }
        }

        public string Separate2
        {
            get
            {
                return separate2;
            }

            set
            {
                separate2 = value;
            }
        }

        public string Separate3
        {
            get
            {
                return separate3;
            }

            set
            {
                separate3 = value;
            }
        }

        public string ParamRegion21
        {
            get
            {
                return paramRegion21;
            }

            set
            {
                paramRegion21 = value;
            }
        }

        public string ParamRegion22
        {
            get
            {
                return paramRegion22;
            }

            set
            {
                paramRegion22 = value;
            }
        }

        public string ParamRegion31
        {
            get
            {
                return paramRegion31;
            }

            set
            {
                paramRegion31 = value;
            }
        }

        public string ParamHigh
        {
            get
            {
                return paramHigh;
            }

            set
            {
                paramHigh = value;
            }
        }

        public string Tnor
        {
            get
            {
                return tnor;
            }

            set
            {
                tnor = value;
            }
        }

        public string Tabnor
        {
            get
            {
                return tabnor;
            }

            set
            {
                tabnor = value;
            }
        }

        public string ParamRegion32
        {
            get
            {
                return paramRegion32;
            }

            set
            {
                paramRegion32 = value;
            }
        }

        public string TempEnable
        {
            get
            {
                return tempEnable;
            }

            set
            {
                tempEnable = value;
            }
        }
    }

    /// <summary>
    /// Single-flag group. WorkEnable is stored as "true" or "false" under the key workEnable.
    /// </summary>
    public class WorkConfig
    {
        /// <summary>
        /// 是否有电池阵列
        /// </summary>
        private string workEnable;

        public string WorkEnable
        {
            get
            {
                return workEnable;
            }

            set
            {
                workEnable = value;
            }
        }
    }
}

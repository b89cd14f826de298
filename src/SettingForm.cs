/*
 * Runs a Windows Forms settings window that edits the configuration read and written by
 * ConfigMethod. The constructor builds three tab pages of label-and-control rows, names each input
 * control after its appSettings key, and then fills the controls from the file. SetValue and
 * GetValue find a control by that key and convert between the stored strings and CheckBox,
 * ComboBox or text values. ShowConfig uses SetValue to display either stored or default settings,
 * and btnSave_Click uses GetValue to rebuild the three setting objects, write them back and close.
 * Every key used in ShowConfig or btnSave_Click must have a row added first, or the lookup fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IrisSetting
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be applied before the first window is created, which is why they
            // come before Application.Run constructs the form.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SettingForm());
        }
    }

    /// <summary>
    /// 设置界面：显示、保存并恢复 irisRefactor.exe 的配置
    /// </summary>
    public class SettingForm : Form
    {
        /// <summary>
        /// Fills the window above the button bar. Each page holds a TableLayoutPanel of rows, and
        /// Controls.Find reaches those rows by searching all children.
        /// </summary>
        private TabControl tabControl = new TabControl();
        private Button btnSave = new Button();
        private Button btnDefault = new Button();

        public SettingForm()
        {
            this.Text = "设置";
            this.ClientSize = new Size(440, 560);
            this.tabControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.tabControl);
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
            buttonPanel.Dock = DockStyle.Bottom;
            // The right-to-left flow puts the first-added button, Save, at the right edge, with
            // Restore defaults to its left.
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.AutoSize = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Text = "恢复默认";
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            buttonPanel.Controls.Add(this.btnSave);
            buttonPanel.Controls.Add(this.btnDefault);
            // The panel is added after the Fill-docked tab control, so WinForms docks it first at
            // the bottom and the tab control fills only the space above it.
            this.Controls.Add(buttonPanel);

            // Each AddRow names its control with the config key. These strings must match the keys
            // in ConfigMethod, ShowConfig and btnSave_Click exactly, because nothing else links a
            // control to its setting.
            TableLayoutPanel systemPanel = AddTab("系统设置");
            // Combo position is the stored code: the first item means "1" and the second means
            // "2". Reordering the items would swap what is saved.
            AddRow(systemPanel, "formType", "界面类型", NewComboBox("双屏", "单屏"));
            AddRow(systemPanel, "motherboardType", "串口类型", NewComboBox("ImageLib主板", "TOSHIBA主板"));
            AddRow(systemPanel, "language", "使用语言", NewComboBox("中文", "英文"));
            AddRow(systemPanel, "rejectTimeOut", "拒绝超时时间", new TextBox());
            AddRow(systemPanel, "showTimeFailure", "拒绝显示界面时间", new TextBox());
            AddRow(systemPanel, "showTimeSuccess", "通过显示界面时间", new TextBox());
            AddRow(systemPanel, "doorSystemEnable", "门禁系统是否开启", new CheckBox());
            AddRow(systemPanel, "needPermisson", "是否需要权限验证", new CheckBox());
            AddRow(systemPanel, "serialPort", "开门端口", new TextBox());
            AddRow(systemPanel, "sleepTime", "开门持续时间", new TextBox());
            AddRow(systemPanel, "checkTemp", "是否验温", new CheckBox());
            AddRow(systemPanel, "printEnable", "是否打印开启", new CheckBox());
            AddRow(systemPanel, "deviceSN", "设备编号", new TextBox());
            AddRow(systemPanel, "destIp", "目标ip", new TextBox());
            AddRow(systemPanel, "destPort", "目标端口", new TextBox());
            AddRow(systemPanel, "workEnable", "是否有电池阵列", new CheckBox());

            TableLayoutPanel dbPanel = AddTab("数据库设置");
            // A plain text box, so any text, including codes other than "1", is saved as typed.
            AddRow(dbPanel, "sqlType", "数据库种类，1为mysql", new TextBox());
            AddRow(dbPanel, "localDatabaseName", "本地数据库名", new TextBox());
            AddRow(dbPanel, "localDatabasePort", "本地数据库端口号", new TextBox());
            AddRow(dbPanel, "localDatabaseUser", "本地数据库User", new TextBox());
            AddRow(dbPanel, "localDatabasePassword", "本地数据库Password", new TextBox());
            AddRow(dbPanel, "serverIp", "服务器地址", new TextBox());
            AddRow(dbPanel, "serverDatabaseName", "服务器数据库名", new TextBox());
            AddRow(dbPanel, "serverDatabasePort", "服务器数据库端口号", new TextBox());
            AddRow(dbPanel, "serverDatabaseUser", "服务器数据库User", new TextBox());
            AddRow(dbPanel, "serverDatabasePassword", "服务器数据库Password", new TextBox());
            AddRow(dbPanel, "serverAppPort", "服务器端口", new TextBox());
            AddRow(dbPanel, "listenPort", "监听端口", new TextBox());

            TableLayoutPanel tempPanel = AddTab("温度设置");
            AddRow(tempPanel, "correction", "温度修正", new TextBox());
            AddRow(tempPanel, "paramRegion0", "paramRegion0", new TextBox());
            AddRow(tempPanel, "paramRegion11", "paramRegion11", new TextBox());
            AddRow(tempPanel, "paramRegion12", "paramRegion12", new TextBox());
            AddRow(tempPanel, "paramRegion21", "paramRegion21", new TextBox());
            AddRow(tempPanel, "paramRegion22", "paramRegion22", new TextBox());
            AddRow(tempPanel, "paramRegion31", "paramRegion31", new TextBox());
            AddRow(tempPanel, "paramRegion32", "paramRegion32", new TextBox());
            AddRow(tempPanel, "separate0", "separate0", new TextBox());
            AddRow(tempPanel, "separate1", "separate1", new TextBox());
            AddRow(tempPanel, "separate2", "separate2", new TextBox());
            AddRow(tempPanel, "separate3", "separate3", new TextBox());
            AddRow(tempPanel, "paramHigh", "高温偏移", new TextBox());
            AddRow(tempPanel, "tnor", "温度正常临界值", new TextBox());
            AddRow(tempPanel, "tabnor", "温度异常临界值", new TextBox());

            // Runs last, so every named control already exists. An exception while reading the
            // file escapes the constructor, and the form is never shown.
            ShowConfig(ConfigMethod.GetConfigModel(), ConfigMethod.GetDbConfig(), ConfigMethod.GetTempConfig());
        }

        /// <summary>
        /// 保存全部设置并关闭界面
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The nested DoorConfig, PrintConfig and WorkConfig come from ConfigModel's field
            // initialisers, so they can be filled directly without new objects.
            ConfigModel configModel = new ConfigModel();
            configModel.FormType = GetValue("formType");
            configModel.MotherboardType = GetValue("motherboardType");
            configModel.Language = GetValue("language");
            configModel.RejectTimeOut = GetValue("rejectTimeOut");
            configModel.ShowTimeFailure = GetValue("showTimeFailure");
            configModel.ShowTimeSuccess = GetValue("showTimeSuccess");
            configModel.DoorConfig.DoorSystemEnable = GetValue("doorSystemEnable");
            configModel.DoorConfig.NeedPermisson = GetValue("needPermisson");
            configModel.DoorConfig.SerialPort = GetValue("serialPort");
            configModel.DoorConfig.SleepTime = GetValue("sleepTime");
            configModel.DoorConfig.CheckTemp = GetValue("checkTemp");
            configModel.PrintConfig.PrintEnable = GetValue("printEnable");
            configModel.PrintConfig.DeviceSN = GetValue("deviceSN");
            configModel.PrintConfig.DestIp = GetValue("destIp");
            configModel.PrintConfig.DestPort = GetValue("destPort");
            configModel.WorkConfig.WorkEnable = GetValue("workEnable");
            DbConfig dbConfig = new DbConfig();
            dbConfig.SqlType = GetValue("sqlType");
            dbConfig.LocalDatabaseName = GetValue("localDatabaseName");
            dbConfig.LocalDatabasePort = GetValue("localDatabasePort");
            dbConfig.LocalDatabaseUser = GetValue("localDatabaseUser");
            dbConfig.LocalDatabasePassword = GetValue("localDatabasePassword");
            dbConfig.ServerIp = GetValue("serverIp");
            dbConfig.ServerDatabaseName = GetValue("serverDatabaseName");
            dbConfig.ServerDatabasePort = GetValue("serverDatabasePort");
            dbConfig.ServerDatabaseUser = GetValue("serverDatabaseUser");
            dbConfig.ServerDatabasePassword = GetValue("serverDatabasePassword");
            dbConfig.ServerAppPort = GetValue("serverAppPort");
            dbConfig.ListenPort = GetValue("listenPort");
            TempConfig tempConfig = new TempConfig();
            tempConfig.Correction = GetValue("correction");
            tempConfig.ParamRegion0 = GetValue("paramRegion0");
            tempConfig.ParamRegion11 = GetValue("paramRegion11");
            tempConfig.ParamRegion12 = GetValue("paramRegion12");
            tempConfig.ParamRegion21 = GetValue("paramRegion21");
            tempConfig.ParamRegion22 = GetValue("paramRegion22");
            tempConfig.ParamRegion31 = GetValue("paramRegion31");
            tempConfig.ParamRegion32 = GetValue("paramRegion32");
            tempConfig.Separate0 = GetValue("separate0");
            tempConfig.Separate1 = GetValue("separate1");
            tempConfig.Separate2 = GetValue("separate2");
            tempConfig.Separate3 = GetValue("separate3");
            tempConfig.ParamHigh = GetValue("paramHigh");
            tempConfig.Tnor = GetValue("tnor");
            tempConfig.Tabnor = GetValue("tabnor");
            // The three groups are saved in sequence, each key through its own file save. If one
            // fails, the keys before it are already stored and Close is not reached.
            ConfigMethod.SaveConfigModel(configModel);
            ConfigMethod.SaveDbConfig(dbConfig);
            ConfigMethod.SaveTempConfig(tempConfig);
            this.Close();
        }

        /// <summary>
        /// 恢复默认设置（保存后才写入配置文件）
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Overwrites every control, including those on the database and temperature tabs, with
            // the defaults from the Init methods.
            ShowConfig(ConfigMethod.InitConfigModel(), ConfigMethod.InitDbConfig(), ConfigMethod.InitTempConfig());
        }

        /// <summary>
        /// 把设置信息显示到各控件
        /// </summary>
        private void ShowConfig(ConfigModel configModel, DbConfig dbConfig, TempConfig tempConfig)
        {
            SetValue("formType", configModel.FormType);
            SetValue("motherboardType", configModel.MotherboardType);
            SetValue("language", configModel.Language);
            SetValue("rejectTimeOut", configModel.RejectTimeOut);
            SetValue("showTimeFailure", configModel.ShowTimeFailure);
            SetValue("showTimeSuccess", configModel.ShowTimeSuccess);
            SetValue("doorSystemEnable", configModel.DoorConfig.DoorSystemEnable);
            SetValue("needPermisson", configModel.DoorConfig.NeedPermisson);
            SetValue("serialPort", configModel.DoorConfig.SerialPort);
            SetValue("sleepTime", configModel.DoorConfig.SleepTime);
            SetValue("checkTemp", configModel.DoorConfig.CheckTemp);
            SetValue("printEnable", configModel.PrintConfig.PrintEnable);
            SetValue("deviceSN", configModel.PrintConfig.DeviceSN);
            SetValue("destIp", configModel.PrintConfig.DestIp);
            SetValue("destPort", configModel.PrintConfig.DestPort);
            SetValue("workEnable", configModel.WorkConfig.WorkEnable);
            SetValue("sqlType", dbConfig.SqlType);
            SetValue("localDatabaseName", dbConfig.LocalDatabaseName);
            SetValue("localDatabasePort", dbConfig.LocalDatabasePort);
            SetValue("localDatabaseUser", dbConfig.LocalDatabaseUser);
            SetValue("localDatabasePassword", dbConfig.LocalDatabasePassword);
            SetValue("serverIp", dbConfig.ServerIp);
            SetValue("serverDatabaseName", dbConfig.ServerDatabaseName);
            SetValue("serverDatabasePort", dbConfig.ServerDatabasePort);
            SetValue("serverDatabaseUser", dbConfig.ServerDatabaseUser);
            SetValue("serverDatabasePassword", dbConfig.ServerDatabasePassword);
            SetValue("serverAppPort", dbConfig.ServerAppPort);
            SetValue("listenPort", dbConfig.ListenPort);
            SetValue("correction", tempConfig.Correction);
            SetValue("paramRegion0", tempConfig.ParamRegion0);
            SetValue("paramRegion11", tempConfig.ParamRegion11);
            SetValue("paramRegion12", tempConfig.ParamRegion12);
            SetValue("paramRegion21", tempConfig.ParamRegion21);
            SetValue("paramRegion22", tempConfig.ParamRegion22);
            SetValue("paramRegion31", tempConfig.ParamRegion31);
            SetValue("paramRegion32", tempConfig.ParamRegion32);
            SetValue("separate0", tempConfig.Separate0);
            SetValue("separate1", tempConfig.Separate1);
            SetValue("separate2", tempConfig.Separate2);
            SetValue("separate3", tempConfig.Separate3);
            SetValue("paramHigh", tempConfig.ParamHigh);
            SetValue("tnor", tempConfig.Tnor);
            SetValue("tabnor", tempConfig.Tabnor);
        }

        /// <summary>
        /// 设置参数对应控件的值：CheckBox为"true"/"false"，下拉框为"1"/"2"，其余为文本
        /// </summary>
        /// <param name="key">参数名称</param>
        /// <param name="value">参数值</param>
        private void SetValue(string key, string value)
        {
            // With searchAllChildren set to true, Find searches every tab page. [0] takes the
            // first match and throws when no control has that name, so each key must have been
            // registered by AddRow.
            Control control = this.Controls.Find(key, true)[0];
            // Only the exact string "true" checks the box; "True", null or any other text clears
            // it. For combo boxes, "1" selects index 0 and "2" selects index 1, and any other
            // value, including null, sets -1 so nothing is selected.
            if (control is CheckBox)
            {
                ((CheckBox)control).Checked = value == "true";
            }
            else if (control is ComboBox)
            {
                ((ComboBox)control).SelectedIndex = value == "1" ? 0 : value == "2" ? 1 : -1;
            }
            else
            {
                // Text controls show the string as stored, with no trimming or validation.
                control.Text = value;
            }
        }

        /// <summary>
        /// 读取参数对应控件的值
        /// </summary>
        /// <param name="key">参数名称</param>
        /// <returns>参数值</returns>
        private string GetValue(string key)
        {
            Control control = this.Controls.Find(key, true)[0];
            if (control is CheckBox)
            {
                // Writes lowercase "true" or "false", the same forms that SetValue recognises.
                return ((CheckBox)control).Checked ? "true" : "false";
            }
            if (control is ComboBox)
            {
                int index = ((ComboBox)control).SelectedIndex;
                // Index 0 becomes "1" and index 1 becomes "2". With no selection the empty string
                // is returned, so a stored code such as "3" shows as unselected and is saved back
                // as "".
                return index < 0 ? "" : (index + 1).ToString();
            }
            // Text is returned unchanged, so a blank text box saves its key as an empty string.
            return control.Text;
        }

        /// <summary>
        /// 新建一个设置页
        /// </summary>
        /// <param name="text">页名</param>
        /// <returns>放置该页各行的表格</returns>
        private TableLayoutPanel AddTab(string text)
        {
            TableLayoutPanel panel = new TableLayoutPanel();
            // Top docking with AutoSize lets the table grow to the height of its rows, and
            // AutoScroll on the page below adds a scrollbar when those rows are taller than the
            // window.
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            // With two columns, each label and control that AddRow adds as a pair fill the left
            // and right cells, and the table adds a new row for every pair.
            panel.ColumnCount = 2;
            TabPage tabPage = new TabPage(text);
            tabPage.AutoScroll = true;
            tabPage.Controls.Add(panel);
            this.tabControl.TabPages.Add(tabPage);
            return panel;
        }

        /// <summary>
        /// 在设置页中加入一行：标签和参数对应的控件
        /// </summary>
        /// <param name="panel">设置页的表格</param>
        /// <param name="key">参数名称，作为控件名</param>
        /// <param name="text">标签</param>
        /// <param name="control">控件</param>
        private void AddRow(TableLayoutPanel panel, string key, string text, Control control)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            // The name is the lookup key used by SetValue and GetValue. Reusing a key would leave
            // two controls answering the same lookup.
            control.Name = key;
            control.Anchor = AnchorStyles.Left;
            control.Width = 200;
            // The label must be added before its control so that the pair fills one row from left
            // to right.
            panel.Controls.Add(label);
            panel.Controls.Add(control);
        }

        /// <summary>
        /// 新建下拉框，第1项对应"1"，第2项对应"2"
        /// </summary>
        /// <param name="items">选项</param>
        /// <returns>下拉框</returns>
        private ComboBox NewComboBox(params string[] items)
        {
            ComboBox comboBox = new ComboBox();
            // DropDownList blocks typed text, so SelectedIndex is the only state GetValue needs to
            // read. The order of the items fixes which code each item saves.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(items);
            return comboBox;
        }
    }
}

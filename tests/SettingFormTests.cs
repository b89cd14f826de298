/*
 * Tests a settings form against the main program's config file, which every test shares and first
 * resets to known values with WriteFile. Open shows the form, Find reaches a control by name and
 * All lists controls by type. ConfigMethod.GetAppConfig then reads back what saving wrote to the
 * file. Text boxes are named after their keys and expect "v-" plus that name, while check boxes
 * and combo boxes take their values from choices. As the save test shows, a combo box stores its
 * selected index plus one.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IrisSetting.Tests
{
    /// <summary>
    /// 通过 SettingForm 和 ConfigMethod 测试设置界面的三项工作：显示、保存、恢复默认
    /// </summary>
    public class SettingFormTests
    {
        /// <summary>
        /// 开关和下拉框的取值，其余参数为 "v-" + 参数名称
        /// </summary>
        private static readonly Dictionary<string, string> choices = new Dictionary<string, string>
        {
            { "formType", "2" }, { "motherboardType", "1" }, { "language", "2" },
            { "doorSystemEnable", "true" }, { "needPermisson", "false" }, { "checkTemp", "true" },
            { "printEnable", "false" }, { "workEnable", "true" },
        };

        [Fact]
        public void OpensWithEveryValueOfTheSettingsFile()
        {
            WriteFile();
            using (SettingForm form = Open())
            {
                Assert.Equal(new[] { "系统设置", "数据库设置", "温度设置" }, All(form).OfType<TabPage>().Select(p => p.Text));
                // The 35 text boxes match the 34 keys listed in the save test plus deviceSN.
                Assert.Equal(35, All(form).OfType<TextBox>().Count());
                foreach (TextBox textBox in All(form).OfType<TextBox>())
                {
                    Assert.Equal("v-" + textBox.Name, textBox.Text);
                }
                Assert.Equal(5, All(form).OfType<CheckBox>().Count());
                foreach (CheckBox checkBox in All(form).OfType<CheckBox>())
                {
                    // Only the stored string "true" should show as checked, so needPermisson and
                    // printEnable, stored as "false", must be unchecked.
                    Assert.Equal(choices[checkBox.Name] == "true", checkBox.Checked);
                }
                // The stored values 2, 1 and 2 are the second, first and second items, since a
                // combo box shows the item at the value minus one.
                Assert.Equal("单屏", Find<ComboBox>(form, "formType").Text);
                Assert.Equal("ImageLib主板", Find<ComboBox>(form, "motherboardType").Text);
                Assert.Equal("英文", Find<ComboBox>(form, "language").Text);
            }
        }

        [Fact]
        public void SaveWritesEveryControlToTheFileAndCloses()
        {
            WriteFile();
            SettingForm form = Open();
            foreach (TextBox textBox in All(form).OfType<TextBox>())
            {
                textBox.Text = "w-" + textBox.Name;
            }
            // An empty text box must be saved as an empty value rather than skipped or left at its
            // old value.
            Find<TextBox>(form, "deviceSN").Text = "";
            Find<CheckBox>(form, "doorSystemEnable").Checked = false;
            Find<CheckBox>(form, "printEnable").Checked = true;
            Find<ComboBox>(form, "formType").SelectedIndex = 0;
            Find<ComboBox>(form, "motherboardType").SelectedIndex = 1;
            Find<Button>(form, "btnSave").PerformClick();

            Assert.True(form.IsDisposed);
            foreach (string key in new[] { "rejectTimeOut", "showTimeFailure", "showTimeSuccess", "serialPort", "sleepTime", "destIp", "destPort",
                "sqlType", "localDatabaseName", "localDatabasePort", "localDatabaseUser", "localDatabasePassword", "serverIp", "serverDatabaseName",
                "serverDatabasePort", "serverDatabaseUser", "serverDatabasePassword", "serverAppPort", "listenPort", "correction", "paramRegion0",
                "paramRegion11", "paramRegion12", "paramRegion21", "paramRegion22", "paramRegion31", "paramRegion32",
                "separate0", "separate1", "separate2", "separate3", "paramHigh", "tnor", "tabnor" })
            {
                Assert.Equal("w-" + key, ConfigMethod.GetAppConfig(key));
            }
            Assert.Equal("", ConfigMethod.GetAppConfig("deviceSN"));
            Assert.Equal("false", ConfigMethod.GetAppConfig("doorSystemEnable"));
            Assert.Equal("true", ConfigMethod.GetAppConfig("printEnable"));
            // workEnable and language were left alone, so their earlier values "true" and "2" must
            // come through the save unchanged.
            Assert.Equal("true", ConfigMethod.GetAppConfig("workEnable"));
            Assert.Equal("1", ConfigMethod.GetAppConfig("formType"));
            Assert.Equal("2", ConfigMethod.GetAppConfig("motherboardType"));
            Assert.Equal("2", ConfigMethod.GetAppConfig("language"));
        }

        [Fact]
        public void DefaultsFillTheControlsAndAreWrittenOnlyOnSave()
        {
            WriteFile();
            SettingForm form = Open();
            Find<Button>(form, "btnDefault").PerformClick();

            Assert.Equal("10000", Find<TextBox>(form, "rejectTimeOut").Text);
            Assert.Equal("root", Find<TextBox>(form, "localDatabaseUser").Text);
            Assert.Equal("7.3", Find<TextBox>(form, "tnor").Text);
            Assert.False(Find<CheckBox>(form, "workEnable").Checked);
            Assert.Equal("TOSHIBA主板", Find<ComboBox>(form, "motherboardType").Text);
            Assert.Equal("v-rejectTimeOut", ConfigMethod.GetAppConfig("rejectTimeOut"));

            Find<Button>(form, "btnSave").PerformClick();
            Assert.Equal("10000", ConfigMethod.GetAppConfig("rejectTimeOut"));
            Assert.Equal("root", ConfigMethod.GetAppConfig("localDatabaseUser"));
            Assert.Equal("7.3", ConfigMethod.GetAppConfig("tnor"));
            Assert.Equal("false", ConfigMethod.GetAppConfig("workEnable"));
            // The default "TOSHIBA主板" is saved as "2", so it is the combo box's second item.
            Assert.Equal("2", ConfigMethod.GetAppConfig("motherboardType"));
        }

        [Fact]
        public void AKeyTheFileLacksShowsAsAnEmptyField()
        {
            WriteFile();
            Configuration config = OpenFile();
            // Removing the keys makes them missing from the file, which differs from an empty
            // value.
            config.AppSettings.Settings.Remove("serialPort");
            config.AppSettings.Settings.Remove("formType");
            config.AppSettings.Settings.Remove("checkTemp");
            config.Save();
            try
            {
                // A missing key reads as null, and the form must turn null into empty text, no
                // selection and an unchecked box.
                Assert.Null(ConfigMethod.GetAppConfig("serialPort"));
                using (SettingForm form = Open())
                {
                    Assert.Equal("", Find<TextBox>(form, "serialPort").Text);
                    Assert.Equal(-1, Find<ComboBox>(form, "formType").SelectedIndex);
                    Assert.False(Find<CheckBox>(form, "checkTemp").Checked);
                    Assert.Equal("v-sleepTime", Find<TextBox>(form, "sleepTime").Text);
                }
            }
            finally
            {
                // Runs even when an assertion fails. WriteFile only rewrites keys that already
                // exist, so without adding these three back, every later test would run with them
                // missing.
                config = OpenFile();
                config.AppSettings.Settings.Add("serialPort", "COM1");
                config.AppSettings.Settings.Add("formType", "1");
                config.AppSettings.Settings.Add("checkTemp", "false");
                config.Save();
            }
        }

        private static SettingForm Open()
        {
            SettingForm form = new SettingForm();
            // Show raises the form's Load event before returning, so whatever the form loads there
            // is in place when the tests read the controls.
            form.Show();
            return form;
        }

        /// <summary>
        /// 主程序的配置文件：测试程序旁边的 irisRefactor.exe.config
        /// </summary>
        private static Configuration OpenFile()
        {
            return ConfigurationManager.OpenExeConfiguration(Path.Combine(Application.StartupPath, "irisRefactor.exe"));
        }

        /// <summary>
        /// 给配置文件的每个参数写入已知的值
        /// </summary>
        private static void WriteFile()
        {
            Configuration config = OpenFile();
            // Only keys already present are rewritten; none are added or removed, so the set of
            // keys comes from the file itself.
            foreach (string key in config.AppSettings.Settings.AllKeys)
            {
                config.AppSettings.Settings[key].Value = choices.ContainsKey(key) ? choices[key] : "v-" + key;
            }
            config.Save();
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            // The search includes nested controls, and Single throws when the name matches no
            // control or several, so each name looked up must be unique.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Each control is yielded before its descendants, depth first, so tab pages and the
            // controls inside them are listed too.
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in All(control))
                {
                    yield return child;
                }
            }
        }
    }
}

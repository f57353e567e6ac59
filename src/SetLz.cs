/*
 * Builds a settings dialog from the MySet.xml file at Set.xmlpath: each column of the first table
 * becomes a label and an editor. A column whose name matches a public static field on one of five
 * settings classes is bound to that field by reflection. 读取设置 loads each matching column into its
 * field, 写入设置 saves one value by column name, and the OK handler writes every column back through
 * Set.SetWrite and updates the fields. Column order links the form to the file, because SetRead
 * and SetWrite are addressed by column index.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SelbeVia
{
    /// <summary>
    /// 软件设置：MySet.xml 的每一列对应 Set、SetDict、SetSX、Setrsc、SetPYC 中同名的设置字段
    /// </summary>
    public class SetLz : Form
    {
        /// <summary>
        /// Searched in this order, so when two classes declare the same name the earlier class
        /// wins.
        /// </summary>
        static readonly Type[] 设置类 = { typeof(Set), typeof(SetDict), typeof(SetSX), typeof(Setrsc), typeof(SetPYC) };
        private IContainer components = null;
        private TableLayoutPanel table设置;
        private Button btn确定;
        private Button btn取消;
        private DataTable 设置表;

        public SetLz()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when no class has a public static field of that name; callers then treat
        /// the column as file-only.
        /// </summary>
        static FieldInfo 设置字段(string name)
        {
            foreach (Type type in 设置类)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Static);
                if (field != null)
                {
                    return field;
                }
            }
            return null;
        }

        /// <summary>
        /// 只有文件名时为程序目录下的文件
        /// </summary>
        public static string 程序目录文件(string name)
        {
            // Example: "dict.txt" becomes StartupPath + "\dict.txt", while "D:\x\dict.txt" or
            // "sub/dict.txt" is left as is and "" stays "".
            return name != "" && name.IndexOfAny(new char[] { '\\', '/', ':' }) < 0 ? Application.StartupPath + "\\" + name : name;
        }

        /// <summary>
        /// 通过 Set.SetRead 把 MySet.xml 读入设置字段
        /// </summary>
        public static void 读取设置()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Set.xmlpath);
            for (int x = 0; x < ds.Tables[0].Columns.Count; x++)
            {
                FieldInfo field = 设置字段(ds.Tables[0].Columns[x].ColumnName);
                if (field != null)
                {
                    // x is the same column index used to find the field; ChangeType throws on text
                    // that does not parse as the field's type, such as "abc" for an int, and that
                    // stops the remaining columns from loading.
                    field.SetValue(null, Convert.ChangeType(Set.SetRead(0, 0, x), field.FieldType));
                }
            }
            // Applied after loading so that a bare file name in the setting resolves against the
            // program directory.
            Set.DdictPath = 程序目录文件(Set.DdictPath);
        }

        public static void 写入设置(string name, string value)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Set.xmlpath);
            // IndexOf returns -1 for an unknown column name, and that -1 is passed on to SetWrite
            // unchanged.
            Set.SetWrite(0, 0, ds.Tables[0].Columns.IndexOf(name), value);
        }

        private void SetLz_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Set.xmlpath);
            // Kept so the OK handler walks the same columns in the same order as the controls
            // built here.
            设置表 = ds.Tables[0];
            foreach (DataColumn column in 设置表.Columns)
            {
                FieldInfo field = 设置字段(column.ColumnName);
                // A bound column shows its field's current value, which may differ from the file;
                // an unbound column shows row 0 of the file.
                string value = field == null ? 设置表.Rows[0][column].ToString() : Convert.ToString(field.GetValue(null));
                Control control;
                // Text "true" or "false" gets a checkbox even for a string field; Convert.ToString
                // of a bool gives "True", which is why ToLower is used.
                if (value == "true" || value == "false" || field != null && field.FieldType == typeof(bool))
                {
                    control = new CheckBox { Checked = value.ToLower() == "true", AutoSize = true };
                }
                else if (field != null && field.FieldType == typeof(int))
                {
                    // Convert.ToInt32 throws on non-numeric text, and a negative value throws
                    // because Minimum stays at its default of 0.
                    control = new NumericUpDown { Maximum = int.MaxValue, Value = Convert.ToInt32(value) };
                }
                else
                {
                    control = new TextBox { Text = value, Width = 320 };
                }
                // Naming the control after the column lets the OK handler find it with
                // Controls[name].
                control.Name = column.ColumnName;
                table设置.Controls.Add(new Label { Text = column.ColumnName, AutoSize = true, Anchor = AnchorStyles.Left });
                table设置.Controls.Add(control);
            }
        }

        private void btn确定_Click(object sender, EventArgs e)
        {
            for (int x = 0; x < 设置表.Columns.Count; x++)
            {
                Control control = table设置.Controls[设置表.Columns[x].ColumnName];
                FieldInfo field = 设置字段(设置表.Columns[x].ColumnName);
                // A checkbox gives lowercase "true" or "false", and a NumericUpDown gives its
                // decimal with no fraction digits, so 3 becomes "3".
                string value = control is CheckBox ? (((CheckBox)control).Checked ? "true" : "false") :
                    control is NumericUpDown ? ((NumericUpDown)control).Value.ToString("F0") : control.Text;
                if (field != null)
                {
                    // The field is updated before the file, so ChangeType turns "true" into true
                    // for a bool field and leaves string fields as text.
                    field.SetValue(null, Convert.ChangeType(value, field.FieldType));
                }
                Set.SetWrite(0, 0, x, value);
            }
            // Tells a ShowDialog caller that the settings were saved; Cancel leaves the default
            // result.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn取消_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.table设置 = new System.Windows.Forms.TableLayoutPanel();
            this.btn确定 = new System.Windows.Forms.Button();
            this.btn取消 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // table设置
            // 
            this.table设置.AutoScroll = true;
            this.table设置.ColumnCount = 2;
            this.table设置.Location = new System.Drawing.Point(12, 12);
            this.table设置.Name = "table设置";
            this.table设置.Size = new System.Drawing.Size(600, 400);
            this.table设置.TabIndex = 0;
            // 
            // btn确定
            // 
            this.btn确定.Location = new System.Drawing.Point(456, 420);
            this.btn确定.Name = "btn确定";
            this.btn确定.Size = new System.Drawing.Size(75, 23);
            this.btn确定.TabIndex = 1;
            this.btn确定.Text = "确定(&O)";
            this.btn确定.Click += new System.EventHandler(this.btn确定_Click);
            // 
            // btn取消
            // 
            this.btn取消.Location = new System.Drawing.Point(537, 420);
            this.btn取消.Name = "btn取消";
            this.btn取消.Size = new System.Drawing.Size(75, 23);
            this.btn取消.TabIndex = 2;
            this.btn取消.Text = "取消(&C)";
            this.btn取消.Click += new System.EventHandler(this.btn取消_Click);
            // 
            // SetLz
            // 
            this.ClientSize = new System.Drawing.Size(624, 455);
            this.Controls.Add(this.table设置);
            this.Controls.Add(this.btn确定);
            this.Controls.Add(this.btn取消);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SetLz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "软件设置";
            this.Load += new System.EventHandler(this.SetLz_Load);
            this.ResumeLayout(false);
        }
    }
}

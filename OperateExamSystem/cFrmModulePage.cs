/*
 * Turns caption/handler-name pairs into flat buttons on a fill-docked flow panel. Each button's
 * Tag keeps its handler name, and a click binds that name with Delegate.CreateDelegate to the form
 * the page sits in, then invokes it with the button as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OperateExamSystem
{
    /// <summary>
    /// 模块页：嵌入主窗口 pnlChildForm 的无边框窗口，菜单中每个已接事件的项一个按钮；
    /// 按钮调用主窗口中该菜单项的处理方法，打开与菜单相同的窗口
    /// </summary>
    public class cFrmModulePage : FrmMethod
    {
        private FlowLayoutPanel flpItems;

        /// <param name="items">按钮标题与 FrmMain 处理方法名交替</param>
        public cFrmModulePage(params string[] items)
        {
            // Must come first, because it creates flpItems, which the loop fills.
            InitializeComponent();
            Name = GetType().Name;
            // items is read two at a time: with 6 entries, items[0], [2] and [4] become button
            // texts. An odd count throws on the last items[i + 1].
            for (int i = 0; i < items.Length; i += 2)
            {
                Button btn = new Button();
                btn.BackColor = Color.AliceBlue;
                btn.Cursor = Cursors.Hand;
                btn.FlatAppearance.BorderColor = Color.LightSkyBlue;
                btn.FlatAppearance.MouseDownBackColor = Color.LightSkyBlue;
                btn.FlatStyle = FlatStyle.Flat;
                btn.Font = new Font("宋体", 10.5F);
                btn.Margin = new Padding(10);
                btn.Size = new Size(130, 48);
                btn.Text = items[i];
                btn.Tag = items[i + 1];
                btn.UseVisualStyleBackColor = false;
                btn.Click += btnItem_Click;
                flpItems.Controls.Add(btn);
            }
        }

        private void btnItem_Click(object sender, EventArgs e)
        {
            // A name with no matching method, or a page with no host form, makes CreateDelegate
            // throw; the error is shown here instead of escaping the click.
            try
            {
                // 页面不是顶层窗口，其 TopLevelControl 即所嵌入的 FrmMain
                ((EventHandler)Delegate.CreateDelegate(typeof(EventHandler), TopLevelControl, (string)((Button)sender).Tag))(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            flpItems = new FlowLayoutPanel();
            SuspendLayout();

            flpItems.Dock = DockStyle.Fill;
            flpItems.Name = "flpItems";
            flpItems.Padding = new Padding(20);

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(809, 585);
            Controls.Add(flpItems);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }
    }
}

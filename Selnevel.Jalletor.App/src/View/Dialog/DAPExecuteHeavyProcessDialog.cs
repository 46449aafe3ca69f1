using Selnevel.Jalletor.App.Controller;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// dEȏsIɕ\·
    /// </summary>
    public class DAPExecuteHeavyProcessDialog : DAPDialog
    {
        private readonly Action CloseDialog;
        private Action heavyProcess;
        private Rectangle parentBounds = Rectangle.Empty;
        private bool isOutOfMemory;

        public DAPExecuteHeavyProcessDialog(
            DAPController mainController, Rectangle parentBounds,
            Action heavyProcess)
        {
            this.mainController = mainController;
            this.parentBounds = parentBounds;
            this.heavyProcess = heavyProcess;

            this.CloseDialog = () =>
            {
                this.Close();
            };

            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Opacity = 0;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Bounds = this.parentBounds;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            this.isOutOfMemory = false;
            try
            {
                ThreadPool.QueueUserWorkItem(
                    _ =>
                    {
                        try
                        {
                            if (this.heavyProcess != null)
                            {
                                this.heavyProcess();
                            }
                        }
                        catch (OutOfMemoryException)
                        {
                            // ŃCbĂDialog::ShowDialog()ł΂ɗXłĹ؂
                            this.isOutOfMemory = true;
                        }
                        catch
                        {
                        }
                        finally
                        {
                            this.BeginInvoke(this.CloseDialog);
                        }
                    },
                    null);
            }
            catch
            {
                this.BeginInvoke(this.CloseDialog);
            }
        }

        public void ExecuteAsModal()
        {
            // Mono moves the focus to this form when it shows it and leaves it nowhere when the form closes: only a
            // WM_ACTIVATE of the window below gives it back, and the window manager's activation of that window often
            // comes while this form is still open, or not at all. The control that had the focus gets it back.
            Control focused = Form.ActiveForm;
            while (focused is ContainerControl container && container.ActiveControl != null)
            {
                focused = container.ActiveControl;
            }
            this.ShowDialog();
            focused?.Focus();

            if (this.isOutOfMemory)
            {
                throw new OutOfMemoryException();
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0112:        // WM_SYSCOMMAND
                    if (m.WParam.ToInt32() == 0xF060)    // SC_CLOSE
                    {
                        // eEBhǍ֎~
                        return;
                    }
                    break;
            }

            base.WndProc(ref m);
        }
    }
}

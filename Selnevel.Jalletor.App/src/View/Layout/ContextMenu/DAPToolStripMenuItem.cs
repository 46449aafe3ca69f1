/*
 * Lets a ToolStripMenuItem, which is not a Control, take part in WinForms data binding by
 * implementing IBindableComponent with its own lazily created BindingContext and
 * ControlBindingsCollection. Its Checked property hides the base one and passes each real change
 * to OnBinding with the member name.
 */
namespace Selnevel.Jalletor.App.View.Layout.ContextMenu
{
    using Selnevel.Jalletor.App.Controller;
    using Selnevel.Jalletor.App.Model;
    using Selnevel.Jalletor.App.View.CustomControl;
    using Selnevel.Jalletor.App.View.Window;
    using Selnevel.Jalletor.Common.Utility;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Selnevel.Jalletor.App.Utility;

    /// <summary>
    /// [đR^I]_ŃbZ[Wp̑Ή
    /// </summary>
    public class DAPToolStripMenuItem : ToolStripMenuItem, IBindableComponent
    {
        private BindingContext bindingContext;

        private ControlBindingsCollection dataBindings;

        /// <summary>
        /// Checkedf[^oێ
        /// </summary>
        public new bool Checked
        {
            get
            {
                return base.Checked;
            }

            set
            {
                // Assigning the value it already has does nothing, so OnBinding runs only on an
                // actual change; because Checked is declared with new, code holding a plain
                // ToolStripMenuItem reference bypasses this setter.
                if (base.Checked != value)
                {
                    // [đ̕Kv͍\//abNVŕKv͂Ȃ
                    base.Checked = value;

                    this.OnBinding(this.GetMemberName(c => c.Checked));
                }
            }
        }

        [Browsable(false)]
        public BindingContext BindingContext
        {
            get
            {
                // Created on first read, so a binding context exists even when none is assigned.
                if (this.bindingContext == null)
                {
                    this.bindingContext = new BindingContext();
                }

                return this.bindingContext;
            }

            set
            {
                this.bindingContext = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ControlBindingsCollection DataBindings
        {
            get
            {
                if (this.dataBindings == null)
                {
                    // The collection is created on first access, with this item as its owner.
                    this.dataBindings = new ControlBindingsCollection(this);
                }

                return this.dataBindings;
            }
        }
    }
}

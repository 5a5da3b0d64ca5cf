// Stand-in for the vendor framework Concevis (data-bound controls): CDbDateControl, declared from its callers in src/.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class CDbDateControl : UserControl, IDbControl
    {
        protected TextBox tbDate;

        public event EventHandler DateEdited;

        public CDbDateControl()
        {
            tbDate = new TextBox();
            tbDate.Name = "tbDate";
            tbDate.Dock = DockStyle.Fill;
            Controls.Add(tbDate);
        }

        public static bool StaticSelectTextOnEnter { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbValueBase DbValue { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ErrorState { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NoUserInput { get; set; }

        public bool ReadOnly { get; set; }

        public Color NormalBackColor { get; set; }

        public Color ReadOnlyBackColor { get; set; }

        public bool ShowEditorButtonTabStop { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CurrentValueAsString
        {
            get { throw new NotImplementedException("CDbDateControl.CurrentValueAsString"); }
        }

        protected virtual string InitialDate
        {
            get { throw new NotImplementedException("CDbDateControl.InitialDate"); }
        }

        public virtual bool ValidateControl()
        {
            throw new NotImplementedException("CDbDateControl.ValidateControl");
        }

        public virtual void UpdateControl()
        {
            throw new NotImplementedException("CDbDateControl.UpdateControl");
        }

        public virtual bool UpdateData()
        {
            throw new NotImplementedException("CDbDateControl.UpdateData");
        }

        public virtual bool IsModified()
        {
            throw new NotImplementedException("CDbDateControl.IsModified");
        }

        protected virtual void SetColors()
        {
            throw new NotImplementedException("CDbDateControl.SetColors");
        }

        protected virtual bool OnTextChanged()
        {
            throw new NotImplementedException("CDbDateControl.OnTextChanged");
        }
    }
}

// Stand-in for the vendor framework Concevis (data-bound controls): CDbBaseComboBoxControl, the base of CDbComboBox:
// fills its items from a CDbQueryObject.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Diagnostics;

namespace Concevis.Windows.Controls.Db
{
    public class CDbBaseComboBoxControl : ComboBox
    {
        private bool m_bRequery;

        // replaces the items by the query's rows (value, text); the item of the bound value (else of the value selected
        // before) is selected. SelectedIndexChanged and SelectedValueChanged are raised once, only if another value than
        // before is shown and it is not the bound value.
        public void QueryItems(CDbObjectFactory dbObjectFactory, CDbQueryObject queryObject)
        {
            CDbComboBox.CDbComboBoxItem selectedItem = SelectedItem as CDbComboBox.CDbComboBoxItem;
            object previousValue = selectedItem == null || selectedItem.DbValue == null ? null : selectedItem.DbValue.Value;
            IDbControl dbControl = this as IDbControl;
            object selectedValue = dbControl != null && dbControl.DbValue != null ? dbControl.DbValue.Value
                : selectedItem == null || selectedItem.DbValue == null ? null : selectedItem.DbValue.Value;
            List<CDbComboBox.CDbComboBoxItem> items = new List<CDbComboBox.CDbComboBoxItem>();
            try
            {
                using (DbCommand command = dbObjectFactory.CreateCommand(queryObject.SelectCommand))
                using (command.Connection)
                {
                    foreach (KeyValuePair<string, object> parameter in queryObject.Parameters)
                    {
                        DbParameter dbParameter = command.CreateParameter();
                        dbParameter.ParameterName = parameter.Key;
                        dbParameter.Value = parameter.Value ?? DBNull.Value;
                        command.Parameters.Add(dbParameter);
                    }
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            CDbValueBase dbValue = CDbValueFactory.CreateDbValue(reader.GetFieldType(0));
                            dbValue.Value = reader.GetValue(0);
                            items.Add(new CDbComboBox.CDbComboBoxItem(dbValue, reader.IsDBNull(1) ? string.Empty : Convert.ToString(reader.GetValue(1))));
                        }
                    }
                }
            }
            catch (DbException ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, queryObject.SelectCommand);
            }

            // the refill and the reselection are one change, announced once below
            int nSelectedIndex = -1;
            m_bRequery = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                if (queryObject.AddNullItem)
                {
                    Items.Add(new CDbComboBox.CDbComboBoxItem(null, string.Empty));
                }
                foreach (CDbComboBox.CDbComboBoxItem item in items)
                {
                    int nIndex = Items.Add(item);
                    if (selectedValue != null && Equals(item.DbValue.Value, selectedValue))
                    {
                        nSelectedIndex = nIndex;
                    }
                }
                EndUpdate();
                SelectedIndex = nSelectedIndex;
            }
            finally
            {
                m_bRequery = false;
            }
            // a list that now shows its bound value has not been changed (its data is the same)
            object newValue = nSelectedIndex < 0 ? null : selectedValue;
            bool bShowsBoundValue = dbControl != null && dbControl.DbValue != null && Equals(newValue, dbControl.DbValue.Value);
            if (!Equals(previousValue, newValue) && !bShowsBoundValue)
            {
                OnSelectedIndexChanged(EventArgs.Empty);
                OnSelectedValueChanged(EventArgs.Empty);
            }
        }

        // Mono's ComboBox raises MouseWheel with plain MouseEventArgs and moves its selection in a handler of its own;
        // as on Windows, the handlers get HandledMouseEventArgs, and a wheel that one of them handles moves nothing
        private static readonly MethodInfo s_monoMouseWheel = typeof(ComboBox).GetMethod("OnMouseWheelCB", BindingFlags.Instance | BindingFlags.NonPublic);

        public CDbBaseComboBoxControl()
        {
            if (s_monoMouseWheel != null)
            {
                MouseWheel -= (MouseEventHandler)Delegate.CreateDelegate(typeof(MouseEventHandler), this, s_monoMouseWheel);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            HandledMouseEventArgs args = e as HandledMouseEventArgs ?? new HandledMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            base.OnMouseWheel(args);
            if (!args.Handled && s_monoMouseWheel != null)
            {
                s_monoMouseWheel.Invoke(this, new object[] { this, args });
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!m_bRequery)
            {
                base.OnSelectedIndexChanged(e);
            }
        }

        // Mono's combo raises SelectedValueChanged apart from SelectedIndexChanged; the refill raises neither
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            if (!m_bRequery)
            {
                base.OnSelectedValueChanged(e);
            }
        }
    }
}

// Stand-in for the vendor framework Concevis (data dialogs): CDbDialog, a form that binds data controls (IDbControl) to
// the values of one row (m_DbRow): on load InitNew (Operation New) or InitEdit (Update: the row is read by its key), the
// controls show the values; OK / SaveAndEdit / SaveAndNew validate the controls, write them into the row and save it
// (insert with a new key, or update) in one transaction; Cancel closes. A dialog that saved and is then cancelled
// answers Abort, so that the caller refreshes its list.
using System;
using System.Collections;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows.Controls.Db;

namespace Concevis.Windows.Forms.Db
{
    public class CDbDialog : Form
    {
        // The callers spell the two operations in many ways; the spellings of one meaning are aliases of one value.
        public enum DbOperation
        {
            New = 1,
            Insert = New,
            dbNew = New,
            OperationNew = New,
            eAdd = New,
            eDbInsert = New,

            Edit = 2,
            EDIT = Edit,
            Modify = Edit,
            Update = Edit,
            UPDATE = Edit,
            UpdateData = Edit,
            dbEdit = Edit,
            dbUpdate = Edit,
            eDbUpdate = Edit,
            OperationEdit = Edit,
            eEdit = Edit,
            eShow = Edit,

            DbSelect = 3
        }

        protected Panel panelOkCancel;
        protected Button buttonOk;
        protected Button buttonCancel;
        protected Button buttonSaveAndEdit;
        protected Button buttonSaveAndNew;
        protected Label labelOkCancelSeparator;

        protected CDbObjectFactory m_DbObjectFactory;
        protected CDbRow m_DbRow;
        protected DbOperation m_eDbOperation;
        protected ArrayList m_ControlArray = new ArrayList();
        protected bool m_bDidSave;
        protected DbTransaction m_DbTransaction;
        protected string m_sOptimisticLockingTable;
        protected string m_sOptimisticLockingColumn;

        public CDbDialog()
        {
            panelOkCancel = new Panel();
            buttonOk = new Button();
            buttonCancel = new Button();
            buttonSaveAndEdit = new Button();
            buttonSaveAndNew = new Button();
            labelOkCancelSeparator = new Label();

            buttonOk.Name = "buttonOk";
            buttonOk.Text = "OK";
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "Abbrechen";
            buttonSaveAndEdit.Name = "buttonSaveAndEdit";
            buttonSaveAndEdit.Text = "Speichern";
            buttonSaveAndNew.Name = "buttonSaveAndNew";
            buttonSaveAndNew.Text = "Speichern und neu";

            // default layout: the buttons at the right of the bottom bar; SaveAndEdit and SaveAndNew show where a
            // dialog's layout shows them
            panelOkCancel.Name = "panelOkCancel";
            panelOkCancel.Dock = DockStyle.Bottom;
            panelOkCancel.Height = 40;
            panelOkCancel.Width = 400;
            PlaceButton(buttonCancel, 1);
            PlaceButton(buttonOk, 2);
            PlaceButton(buttonSaveAndEdit, 3);
            PlaceButton(buttonSaveAndNew, 4);
            buttonSaveAndEdit.Visible = false;
            buttonSaveAndNew.Visible = false;
            panelOkCancel.Controls.Add(buttonSaveAndNew);
            panelOkCancel.Controls.Add(buttonSaveAndEdit);
            panelOkCancel.Controls.Add(buttonCancel);
            panelOkCancel.Controls.Add(buttonOk);

            labelOkCancelSeparator.Name = "labelOkCancelSeparator";
            labelOkCancelSeparator.Dock = DockStyle.Bottom;
            labelOkCancelSeparator.Height = 2;
            labelOkCancelSeparator.BorderStyle = BorderStyle.Fixed3D;

            Controls.Add(labelOkCancelSeparator);
            Controls.Add(panelOkCancel);

            buttonOk.Click += buttonOk_Click;
            buttonCancel.Click += buttonCancel_Click;
            buttonSaveAndEdit.Click += buttonSaveAndEdit_Click;
            buttonSaveAndNew.Click += buttonSaveAndNew_Click;
            CancelButton = buttonCancel;
        }

        public CDbObjectFactory DbObjectFactory
        {
            get { return m_DbObjectFactory; }
            set { m_DbObjectFactory = value; }
        }

        public DbOperation Operation
        {
            get { return m_eDbOperation; }
            set { m_eDbOperation = value; }
        }

        public bool HasWritePermission { get; set; }

        private void PlaceButton(Button button, int nFromRight)
        {
            button.Size = new Size(85, 23);
            button.Location = new Point(panelOkCancel.Width - nFromRight * 92, 9);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        }

        // the row is read (or prepared) before the form's Load handlers run
        protected override void OnLoad(EventArgs e)
        {
            bool bOk = InitDialogData();
            base.OnLoad(e);
            if (!bOk)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        // the row is prepared (New) or read (Edit) and shown; the controls are then enabled as the dialog decides
        protected virtual bool InitDialogData()
        {
            m_ControlArray.Clear();
            bool bOk = Operation == DbOperation.New ? InitNew() : InitEdit();
            if (bOk)
            {
                EnableControls();
            }
            return bOk;
        }

        protected void AddControl(Control control, string sColumnName)
        {
            AddControl(control, m_DbRow.GetDbValue(sColumnName));
        }

        protected void AddControl(Control control, CDbValueBase dbValue)
        {
            IDbControl dbControl = control as IDbControl;
            if (dbControl == null)
            {
                throw new ArgumentException("Control " + control.Name + " is no data control (IDbControl)");
            }
            dbControl.DbValue = dbValue;
            if (!m_ControlArray.Contains(control))
            {
                m_ControlArray.Add(control);
            }
        }

        // the row refuses an update or delete whose mut_dat changed meanwhile (CDbRow); kept here for the record
        protected void EnableOptimisticLocking(string sTableName, string sColumnMutDat)
        {
            m_sOptimisticLockingTable = sTableName;
            m_sOptimisticLockingColumn = sColumnMutDat;
        }

        // a new row: the derived dialog has set m_DbRow with its default values
        protected virtual bool InitNew()
        {
            bool bOk = OnAfterInitNew();
            UpdateControls();
            return bOk;
        }

        // an existing row: the derived dialog has set m_DbRow with its key; the row is read here
        protected virtual bool InitEdit()
        {
            bool bOk = m_DbRow.SelectDb();
            if (!bOk)
            {
                MessageBox.Show(m_DbRow.LastErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            bOk = bOk && OnAfterInitEdit();
            UpdateControls();
            return bOk;
        }

        protected virtual bool OnAfterInitNew()
        {
            return true;
        }

        protected virtual bool OnAfterInitEdit()
        {
            return true;
        }

        // the first key element gets the table's next key
        protected virtual bool QueryNewKey()
        {
            return m_DbRow.DbKey.QueryNewKey(m_DbRow.TableName, DbObjectFactory);
        }

        protected virtual void UpdateControls()
        {
            foreach (IDbControl dbControl in m_ControlArray)
            {
                dbControl.UpdateControl();
            }
        }

        protected virtual void EnableControls()
        {
        }

        protected virtual bool ValidateControls()
        {
            bool bOk = true;
            foreach (IDbControl dbControl in m_ControlArray)
            {
                bOk = dbControl.ValidateControl() && bOk;
            }
            return bOk;
        }

        protected virtual bool UpdateData()
        {
            bool bOk = true;
            foreach (IDbControl dbControl in m_ControlArray)
            {
                bOk = dbControl.UpdateData() && bOk;
            }
            return bOk;
        }

        protected virtual bool IsModified()
        {
            foreach (IDbControl dbControl in m_ControlArray)
            {
                if (dbControl.IsModified())
                {
                    return true;
                }
            }
            return false;
        }

        protected virtual void ResetErrorState()
        {
            foreach (IDbControl dbControl in m_ControlArray)
            {
                dbControl.ErrorState = false;
            }
        }

        // validates the controls, takes their values into the row and inserts (Operation New) or updates it in one
        // transaction; a new row is then edited
        protected virtual bool SaveDb()
        {
            if (!(ValidateControls() && UpdateData()))
            {
                return false;
            }
            bool bOk = false;
            using (DbConnection connection = DbObjectFactory.CreateConnection())
            {
                try
                {
                    connection.Open();
                    m_DbTransaction = connection.BeginTransaction();
                    bOk = Operation == DbOperation.New ? InsertDb() : UpdateDb();
                    if (bOk)
                    {
                        m_DbTransaction.Commit();
                    }
                    else
                    {
                        m_DbTransaction.Rollback();
                    }
                }
                catch (Exception ex)
                {
                    CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
                    if (m_DbTransaction != null && m_DbTransaction.Connection != null)
                    {
                        m_DbTransaction.Rollback();
                    }
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    bOk = false;
                }
                finally
                {
                    m_DbTransaction = null;
                }
            }

            if (bOk)
            {
                m_bDidSave = true;
                if (Operation == DbOperation.New)
                {
                    Operation = DbOperation.Edit;
                }
            }
            return bOk;
        }

        protected virtual bool InsertDb()
        {
            bool bOk = QueryNewKey() && m_DbRow.InsertDb(m_DbTransaction);
            if (!bOk && !string.IsNullOrEmpty(m_DbRow.LastErrorMessage))
            {
                MessageBox.Show(m_DbRow.LastErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return bOk && OnAfterInsertDb(m_DbTransaction);
        }

        protected virtual bool UpdateDb()
        {
            bool bOk = m_DbRow.UpdateDb(m_DbTransaction);
            if (!bOk)
            {
                MessageBox.Show(m_DbRow.LastErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return bOk && OnAfterUpdateDb(m_DbTransaction);
        }

        protected virtual bool OnAfterInsertDb(DbTransaction dbTransaction)
        {
            return true;
        }

        protected virtual bool OnAfterUpdateDb(DbTransaction dbTransaction)
        {
            return true;
        }

        // saves and closes
        protected virtual bool OnOk()
        {
            bool bOk = SaveDb();
            if (bOk)
            {
                DialogResult = DialogResult.OK;
            }
            return bOk;
        }

        // closes; after an earlier save the caller's list must be refreshed (Abort)
        protected virtual bool OnCancel()
        {
            DialogResult = m_bDidSave ? DialogResult.Abort : DialogResult.Cancel;
            return true;
        }

        // saves and stays on the row
        protected virtual bool OnSaveAndEdit()
        {
            bool bOk = SaveDb();
            if (bOk)
            {
                UpdateControls();
                EnableControls();
            }
            return bOk;
        }

        // saves and starts a new row
        protected virtual bool OnSaveAndNew()
        {
            return SaveDb() && OnReloadDialog(DbOperation.New);
        }

        protected virtual bool OnReloadDialog(DbOperation eDbOperation)
        {
            Operation = eDbOperation;
            return InitDialogData();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            OnOk();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            OnCancel();
        }

        private void buttonSaveAndEdit_Click(object sender, EventArgs e)
        {
            OnSaveAndEdit();
        }

        private void buttonSaveAndNew_Click(object sender, EventArgs e)
        {
            OnSaveAndNew();
        }
    }
}

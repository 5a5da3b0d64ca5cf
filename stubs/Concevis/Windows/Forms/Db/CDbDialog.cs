// Stand-in for the vendor framework Concevis (data dialogs): CDbDialog, a form that binds controls to a CDbRow, with its
// DbOperation enum, declared from its callers in src/.
using System;
using System.Collections;
using System.Data.Common;
using System.Windows.Forms;
using Concevis.Data.Common;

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

            panelOkCancel.Name = "panelOkCancel";
            panelOkCancel.Dock = DockStyle.Bottom;
            panelOkCancel.Controls.Add(buttonSaveAndNew);
            panelOkCancel.Controls.Add(buttonSaveAndEdit);
            panelOkCancel.Controls.Add(buttonCancel);
            panelOkCancel.Controls.Add(buttonOk);

            labelOkCancelSeparator.Name = "labelOkCancelSeparator";
            labelOkCancelSeparator.Dock = DockStyle.Bottom;

            Controls.Add(labelOkCancelSeparator);
            Controls.Add(panelOkCancel);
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

        protected void AddControl(Control control, string sColumnName)
        {
            throw new NotImplementedException("CDbDialog.AddControl");
        }

        protected void AddControl(Control control, CDbValueBase dbValue)
        {
            throw new NotImplementedException("CDbDialog.AddControl");
        }

        protected void EnableOptimisticLocking(string sTableName, string sColumnMutDat)
        {
            throw new NotImplementedException("CDbDialog.EnableOptimisticLocking");
        }

        protected virtual bool InitNew()
        {
            throw new NotImplementedException("CDbDialog.InitNew");
        }

        protected virtual bool InitEdit()
        {
            throw new NotImplementedException("CDbDialog.InitEdit");
        }

        protected virtual bool OnAfterInitNew()
        {
            throw new NotImplementedException("CDbDialog.OnAfterInitNew");
        }

        protected virtual bool OnAfterInitEdit()
        {
            throw new NotImplementedException("CDbDialog.OnAfterInitEdit");
        }

        protected virtual bool QueryNewKey()
        {
            throw new NotImplementedException("CDbDialog.QueryNewKey");
        }

        protected virtual void UpdateControls()
        {
            throw new NotImplementedException("CDbDialog.UpdateControls");
        }

        protected virtual void EnableControls()
        {
            throw new NotImplementedException("CDbDialog.EnableControls");
        }

        protected virtual bool ValidateControls()
        {
            throw new NotImplementedException("CDbDialog.ValidateControls");
        }

        protected virtual bool UpdateData()
        {
            throw new NotImplementedException("CDbDialog.UpdateData");
        }

        protected virtual bool IsModified()
        {
            throw new NotImplementedException("CDbDialog.IsModified");
        }

        protected virtual void ResetErrorState()
        {
            throw new NotImplementedException("CDbDialog.ResetErrorState");
        }

        protected virtual bool SaveDb()
        {
            throw new NotImplementedException("CDbDialog.SaveDb");
        }

        protected virtual bool InsertDb()
        {
            throw new NotImplementedException("CDbDialog.InsertDb");
        }

        protected virtual bool UpdateDb()
        {
            throw new NotImplementedException("CDbDialog.UpdateDb");
        }

        protected virtual bool OnAfterInsertDb(DbTransaction dbTransaction)
        {
            throw new NotImplementedException("CDbDialog.OnAfterInsertDb");
        }

        protected virtual bool OnAfterUpdateDb(DbTransaction dbTransaction)
        {
            throw new NotImplementedException("CDbDialog.OnAfterUpdateDb");
        }

        protected virtual bool OnOk()
        {
            throw new NotImplementedException("CDbDialog.OnOk");
        }

        protected virtual bool OnCancel()
        {
            throw new NotImplementedException("CDbDialog.OnCancel");
        }

        protected virtual bool OnSaveAndEdit()
        {
            throw new NotImplementedException("CDbDialog.OnSaveAndEdit");
        }

        protected virtual bool OnReloadDialog(DbOperation eDbOperation)
        {
            throw new NotImplementedException("CDbDialog.OnReloadDialog");
        }
    }
}

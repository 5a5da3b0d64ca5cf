/*
 * Holds an id in m_sPlzId while showing the designation that BoStammdaten.GetGemeindeBezeichnung
 * returns for it and Erhebungsjahr. Setting either property refreshes the display. Validation,
 * saving and change detection all use the id, not the displayed Text.
 */
using System;
using Concevis.Windows.Controls.Db;
using Concevis.Diagnostics;

namespace EVSARA.DbControls
{
	public class CDbPlzTextBox : CDbTextBox
	{
		private string	m_sPlzId;
		private int?	m_nErhebungsjahr = null;

		public string PlzId
		{
			get{return m_sPlzId;}
			set
			{
				m_sPlzId = value;
				SetText();
			}		
		}

		public int? Erhebungsjahr
		{
			get{return m_nErhebungsjahr;} 
			set
			{
				m_nErhebungsjahr = value; 
				SetText();
			}
		}

		public CDbPlzTextBox()
		{
			// Users cannot type here; the id is only set through PlzId or UpdateControl.
			NoUserInput = true;
		}

		public override bool ValidateControl()
		{
			bool bResult = true;
			// Only Enabled is checked, because NoUserInput, which the constructor sets, would
			// otherwise skip validation.
			if(Enabled)
			{
				bResult = DbValue.TestString(m_sPlzId);
				ErrorState = !bResult;
			}
			return bResult;
		}

		public override void UpdateControl()
		{
			m_sPlzId = DbValue.GetString();
			SetText();
		}

		public override bool UpdateData()
		{
			bool bResult = true;
			try
			{
				DbValue.SetString(m_sPlzId);
			}
			catch(Exception ex)
			{
				CTrace.TraceException(ex.StackTrace, ex.Message);
				bResult = false;
			}
			
			return bResult;
		}

		public override bool IsModified()
		{
			bool bIsModified = false;

			if(Enabled)
				bIsModified = DbValue.GetString() != m_sPlzId;

			return bIsModified;
		}

		#region private functions
		private void SetText()
		{
			if (m_sPlzId != null && m_sPlzId != string.Empty)
			{
				var text = EVSARA.Services.Repository.BoStammdaten.GetGemeindeBezeichnung(m_sPlzId, m_nErhebungsjahr, Program.s_SpracheId, Program.s_dbObjectFactory);

				// An id with no designation shows the invalid-value resource text instead of a
				// blank.
				if (!m_sPlzId.Equals(string.Empty) && text.Equals(string.Empty))
					text = Properties.Resources.IDS_UNGUELTIGER_WERT;

				Text = text;
			}
			else
				Text = string.Empty;
		}
		#endregion
	}
}

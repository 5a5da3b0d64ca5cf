/*
 * Administration work panel that turns navigation commands into modal dialogs and direct database
 * actions. OnInitialize enables or disables the export command from the sedex profile and a
 * registry feature. OnWorkPanelCommand compares the topic and command names with resource strings
 * and calls the matching private method. Most actions only open a dialog, while the export and the
 * bearbeitet reset also refresh a navigation topic afterwards. All actions read Program's static
 * state: the database factory, the user permissions and the current sedex profile.
 */
using EVSARA.Forms;
using EVSARA.Services.Administration;
using EVSARA.Properties;
using Concevis.Diagnostics;
using Concevis.Windows.Forms.WinFrame;
using EVSARA.Print;
using EVSARA.UIHelpers;
using System;
using EVSARA.Services.Repository;

namespace EVSARA.WorkPanels
{
    public partial class UCWorkPanelAdministration : UCWorkPanelBase
    {
        public UCWorkPanelAdministration()
        {
            InitializeComponent();
            // TopicName must equal the resource string that OnWorkPanelCommand compares against,
            // and OnInitialize looks up the navigation descriptor by it.
            TopicName = Resources.IDS_TOPIC_NAME_ADMINISTRATION;
            UserConfigKeyName = Program.s_sUserConfigKeyName;
        }

        #region base class overwrites

        protected override void OnInitialize()
        {
            base.OnInitialize();

            CNavigationDescriptor navigationDescriptor = ((UCNavigationPanel)ParentSplitContainer.NavigationPanel).GetNavigationDescriptor(TopicName);

            string sMsg = null;
            // Export is enabled only when the profile's Async.Active equals 1 and the board
            // feature is on. sMsg receives the helper's output but is not shown.
            navigationDescriptor.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_FS_EXPORT).Enabled = (Program.s_SedexProfile.CurrentSedexProfile.Async.Active == 1) && (RegistryHelper.IsRegistryFeatureBoardEnabled(ref sMsg));
        }

        /// <summary>
        /// Commands for other topics and unknown command names are ignored. Each match returns at
        /// once, so at most one action runs per call.
        /// </summary>
        public override void OnWorkPanelCommand(string sTopicName, string sCommandName)
        {
            if (sTopicName == Resources.IDS_TOPIC_NAME_ADMINISTRATION)
            {
                if (sCommandName == Resources.IDS_COMMAND_NAME_USER_ADMINISTRATION)
                {
                    DoUserAdministration();
                    return;
                }

                if (sCommandName == Resources.IDS_COMMAND_NAME_GEMEINDE_INSTITUTION_EINRICHTEN)
                {
                    DoGemeindeInstitutionEinrichten();
                    return;
                }

                if (sCommandName == Resources.IDS_COMMAND_NAME_ALTE_KLASSIERUNGEN_LOESCHEN)
                {
                    DoAlteKlassierungenLoeschen();
                    return;
                }

                if (sCommandName == Resources.IDS_COMMAND_NAME_FS_EXPORT)
                {
                    DoExport(true, false);
                    return;
                }

                if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_FORMULAR_DESIGNER)
                {
                    DoFormularDesigner();
                    return;
                }

                if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIERS_ENTSPERREN)
                {
                    DoDossiersEntsperren();
                    return;
                }

                if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIERS_BEARBEITET_ZURUECKSETZEN)
                {
                    DoDossierStatusBerarbeitetZuruecksetzen();
                    return;
                }

                if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIERNUMMER_ZURUECKSETZEN)
                {
                    DoDossiernummerZuruecksetzen();
                    return;
                }
            }
        }

        #endregion

        private void DoUserAdministration()
        {
            UserAdministrationDlg dlg = new UserAdministrationDlg();
            dlg.ShowDialog();
        }

        private void DoGemeindeInstitutionEinrichten()
        {
            GemeindeInstitutionscodeEinrichtenDlg dlg = new GemeindeInstitutionscodeEinrichtenDlg();
            dlg.ShowDialog();
        }

        private void DoAlteKlassierungenLoeschen()
        {
            DossierKlassierungenLoeschenDlg dlg = new DossierKlassierungenLoeschenDlg();
            dlg.ShowDialog();
        }
        
        private void DoFormularDesigner()
        {
            try
            {
                // Without FileLayout permission the command does nothing and shows no message.
                if (Program.s_UserPermissions.HasPermission(Permission.FileLayout))
                {

                    SuchenDlg dlg = new SuchenDlg();
                    dlg.Text = Resources.IDS_COMMAND_TITLE_SUCHEN;
                    dlg.SuchenType = SuchenType.eSuchenDossier;
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Int32.Parse throws FormatException if Code or Id is not a number. The
                        // catch below traces it, and no designer opens.
                        int nCode = Int32.Parse(dlg.Code);
                        int nId = Int32.Parse(dlg.Id);

                        // The control is disposed as soon as Design returns.
                        using (ListLabelControl ctrl = new ListLabelControl())
                        {
                            ctrl.Design(this.Handle, nCode, nId);
                        }
                    }
                    else
                    {
                        // Shown whenever the search dialog closes with any result other than OK,
                        // including cancel.
                        System.Windows.Forms.MessageBox.Show(Resources.IDS_BITTE_DOSSIER_SELEKTIEREN, Resources.IDS_APP_NAME);
                    }
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
        }

        private void DoExport(bool bInstitutionen, bool bRekonstruktion)
        {
            try
            {
                // Repeats the check from OnInitialize, so no dialog opens when Async.Active is not
                // 1 at the time of the click.
                if (Program.s_SedexProfile.CurrentSedexProfile.Async.Active == 1)
                {
                    // Passed to the dialog as its success callback. It refreshes the board topic
                    // in the navigation panel.
                    Action onSedexDataExportSuccess = () => ParentSplitContainer.NavigationPanel.OnRefreshTopics(Resources.IDS_TOPIC_NAME_BOARD);
                    DossierExportSedexDlg dlg = new DossierExportSedexDlg(bInstitutionen, bRekonstruktion, onSedexDataExportSuccess);
                    dlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
        }

        private void DoDossiersEntsperren()
        {
            DossiersEntsperrenDlg dlg = new DossiersEntsperrenDlg();
            dlg.ShowDialog();
        }

        private void DoDossierStatusBerarbeitetZuruecksetzen()
        {
            try
            {
                // Clears the flag for all dossiers in one call and returns the count. Only a count
                // above zero triggers the success message and a refresh of the dossier topic.
                int nAffectedDossierCount = BoDossier.ResetBearbeitetFlagForAllDossiers(Program.s_dbObjectFactory);
                if (nAffectedDossierCount > 0)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format(Resources.IDS_DOSSIER_BEARBEITET_ZURUECKSETZEN_ERFOLGREICH, nAffectedDossierCount), Resources.IDS_APP_NAME);
                    ParentSplitContainer.NavigationPanel.OnRefreshTopics(Resources.IDS_TOPIC_NAME_DOSSIERS);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Resources.IDS_DOSSIER_BEARBEITET_ZURUECKSETZEN_KEINE_DOSSIERS_MIT_BEARBEITET_STATUS, Resources.IDS_APP_NAME);
                    return;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
        }

        private void DoDossiernummerZuruecksetzen()
        {
            try
            {
                // The identity reset runs only when the dossier count is zero. Otherwise a message
                // is shown and nothing changes.
                if(BoDossier.GetDossierCount(Program.s_dbObjectFactory) > 0)
                {
                    System.Windows.Forms.MessageBox.Show(Resources.IDS_ERROR_DOSSIERNUMMER_ZURUECKSETZEN_DOSSIERS_VORHANDEN, Resources.IDS_APP_NAME);
                    return;
                }
                    
                // A false result shows the failure text, while exceptions are traced instead.
                if (BoDossier.ResetIdentityValueDossiernummer(Program.s_dbObjectFactory))
                {
                    System.Windows.Forms.MessageBox.Show(Resources.IDS_DOSSIERNUMMER_ZURUECKSETZEN_ERFOLGREICH, Resources.IDS_APP_NAME);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Resources.IDS_DOSSIERNUMMER_ZURUECKSETZEN_NICHT_ERFOLGREICH, Resources.IDS_APP_NAME);
                    return;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
        }
    }
}

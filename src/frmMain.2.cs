/*
 * Binds the form's single shared grid, gridView, to whichever table or view is chosen in one of
 * several per-product combo boxes. Each handler follows the same path: it reads the selected
 * ComboItem, unbinds the grid when nothing is selected, and otherwise compares the item with the
 * form's ComboItem fields to pick one typed-dataset table. Along with its own product tables,
 * every handler can bind the same shared tables for lists, settings, SAP data, business rules and
 * logic, help items, HTML templates and version history. Those shared choices give the grid the
 * very same table objects whichever combo selected them. Because gridView is shared, the handler
 * that ran last decides what is shown. The HTML template branches leave a row filter on the
 * templates table's default view, and the version history branches call
 * dsConfig.SetDefaultSortForVersionHistory before binding that table's view.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using UtilityForms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Security.Cryptography;
using MailMessage = System.Net.Mail.MailMessage;
using LinkLabel = System.Windows.Forms.LinkLabel;

namespace Application_Configurator
{
    public partial class frmMain : Form
    {
       
          
       

       

        /// <summary>
        /// Handles the compact master combo. Its own choices bind one of eight dsCompactMasterData
        /// tables: IOMasterData, OriMasterData, PitoMasterData, WedgeMasterData, MaxDP_Torbar,
        /// KFactors_Torbar, KFactors_CompactMaster and RecoveryPercentage. The other choices bind
        /// the shared tables.
        /// </summary>
        private void cmbGridCompact_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is cast directly, so an item of any other type in this combo would
            // throw InvalidCastException. A null selection passes the cast and is handled just
            // below.
            ComboItem ci = (ComboItem)cmbGridCompact.SelectedItem;

            if (ci == null)
            {
                // Unbinding on an empty selection keeps the grid from going on showing a table
                // picked earlier. The return skips every comparison that follows.
                gridView.DataSource = null;
                return;
            }

            // Each test compares the selected object with a ComboItem field of the form using ==.
            // A selection that matches none of the tests leaves DataSource untouched, so the grid
            // keeps whatever it was bound to before.
            if (ci == cmbCompactMasterIOMasterData)
            {
                gridView.DataSource = dsCompactMasterData.IOMasterData;
            }

            if (ci == cmbCompactMasterOriMasterData)
            {
                gridView.DataSource = dsCompactMasterData.OriMasterData;
            }

            if (ci == cmbCompactMasterPitoMasterData)
            {
                gridView.DataSource = dsCompactMasterData.PitoMasterData;
            }

            if (ci == cmbCompactMasterWedgeMasterData)
            {
                gridView.DataSource = dsCompactMasterData.WedgeMasterData;
            }

            if (ci == cmbCompactMasterMaxDPTorbar)
            {
                gridView.DataSource = dsCompactMasterData.MaxDP_Torbar;
            }

            if (ci == cmbCompactMasterKFactorsTorbar)
            {
                gridView.DataSource = dsCompactMasterData.KFactors_Torbar;
            }

            if (ci == cmbCompactMasterKFactorsCompactMaster)
            {
                gridView.DataSource = dsCompactMasterData.KFactors_CompactMaster;
            }

            if (ci == cmbCompactMasterRecoveryPercentage)
            {
                gridView.DataSource = dsCompactMasterData.RecoveryPercentage;
            }

            else if (ci == cmbCompactMasterLists)
            {
                gridView.DataSource = dsListsAndSettings.ListItems;

            }
            else if (ci == cmbCompactMasterSettings)
            {
                gridView.DataSource = dsListsAndSettings.Settings;
            }
            else if (ci == cmbCompactMasterSAPProduct)
            {
                gridView.DataSource = dsSAP.Product;
            }
            else if (ci == cmbCompactMasterSAPGroup)
            {
                gridView.DataSource = dsSAP.SelectionGroup;
            }
            else if (ci == cmbCompactMasterSAPData)
            {
                gridView.DataSource = dsSAP.SelectionData;
            }
            else if (ci == cmbCompactMasterSAPTable3d)
            {
                gridView.DataSource = dsSAP.Table3d;
            }
            else if (ci == cmbCompactMasterBusinessRules)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
            }

            else if (ci == cmbCompactMasterBusinessLogic)

            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
            }


            else if (ci == cmbCompactMasterHelpItems)
            {
                gridView.DataSource = dsHelp.HelpItem;
            }

            else if (ci == cmbCompactMasterHTMLTemplates)
            {
                // The filter text is built from the column name in brackets and the enum cast to
                // int. For a column named DocGroup and an enum value N, it reads "[DocGroup] = N".
                // The brackets let the DataView expression parser accept any column name, and the
                // int cast writes the enum's number rather than its name.
                dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)TemplateGroup.HTML);
                gridView.DataSource = dsTemplates.Templates.DefaultView;
                // The check runs after DataSource is set, because the grid's columns reflect the
                // new source only after binding. Removing the image column hides it from the grid
                // but leaves it in the Templates table.
                if (gridView.Columns.Contains(dsTemplates.Templates.DocImageColumn.ColumnName))
                    gridView.Columns.Remove(dsTemplates.Templates.DocImageColumn.ColumnName);
            }

            else if (ci == cmbVersionHistory)
            {
                // The sort is set before binding, so the DefaultView handed to the grid already
                // has the order that method gives it.
                dsConfig.SetDefaultSortForVersionHistory();

                gridView.DataSource = dsConfig.VersionHistory.DefaultView;
            }



        }

       

        /// <summary>
        /// Handles the carrier combo. Its own choices are DischargeCoefficients from dsCarrierData
        /// and two dsFPD175Data tables, FPD175Data and RecoveryPercentage. The rest are the shared
        /// tables.
        /// </summary>
        private void cmbGridCarriers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This cast and the null test below follow the same rule as every other handler here:
            // a null selection clears the grid, and an item that is not a ComboItem throws.
            ComboItem ci = (ComboItem)cmbGridCarriers.SelectedItem;

            if (ci == null)
            {
                gridView.DataSource = null;
                return;
            }

            if (ci == cmbCarrierData)
            {
                gridView.DataSource = dsCarrierData.DischargeCoefficients;
            }

            if (ci == cmbCarrierFPD175Data)
            {
                gridView.DataSource = dsFPD175Data.FPD175Data;
            }

            if (ci == cmbFPD175RecoveryPercentage)
            {
                gridView.DataSource = dsFPD175Data.RecoveryPercentage;
            }

            // The lists and settings choices bind tables of dsListsAndSettings, the same objects
            // every other handler binds. An edit made in the grid under one product combo
            // therefore shows under the others.
            if (ci == cmbCarrierLists)
            {
                gridView.DataSource = dsListsAndSettings.ListItems;
            }
            else if (ci == cmbCarrierSettings)
            {
                gridView.DataSource = dsListsAndSettings.Settings;
            }
            else if (ci == cmbCarrierProduct)
            {
                gridView.DataSource = dsSAP.Product;
            }
            else if (ci == cmbCarrierSAPGroup)
            {
                gridView.DataSource = dsSAP.SelectionGroup;
            }
            else if (ci == cmbCarrierSAPItem)
            {
                gridView.DataSource = dsSAP.SelectionData;
            }
            else if (ci == cmbCarrierSAPTable3d)
            {
                gridView.DataSource = dsSAP.Table3d;
            }
            else if (ci == cmbCarrierBusinessRules)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
            }
            else if (ci == cmbCarrierBusinessLogic)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
            }
            else if (ci == cmbCarrierHelpItems)
            {
                gridView.DataSource = dsHelp.HelpItem;
            }
            else if (ci == cmbCarrierHTMLTemplates)
            {
                // The filter is set on the table's DefaultView, which belongs to the table itself,
                // so it is still in effect after the user moves to another choice or another
                // combo.
                dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)TemplateGroup.HTML);
                // The grid gets the DataView rather than the table, so only rows passing the
                // filter are listed. Edits made through the view still go to the underlying
                // Templates rows.
                gridView.DataSource = dsTemplates.Templates.DefaultView;
                if (gridView.Columns.Contains(dsTemplates.Templates.DocImageColumn.ColumnName))
                    gridView.Columns.Remove(dsTemplates.Templates.DocImageColumn.ColumnName);
            }
            else if (ci == cmbVersionHistory)
            {
                // Every handler compares against this same cmbVersionHistory field, while its
                // other items are fields specific to each combo.
                dsConfig.SetDefaultSortForVersionHistory();

                gridView.DataSource = dsConfig.VersionHistory.DefaultView;
            }
        }

        /// <summary>
        /// Handles the orifice combo. Its only own table is DischargeCoefficients from
        /// dsOrificeData, and every other choice binds a shared table.
        /// </summary>
        private void cmbGridOrifice_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem ci = (ComboItem)cmbGridOrifice.SelectedItem;

            if (ci == null)
            {
                gridView.DataSource = null;
                return;
            }

            if (ci == cmbOrificeData)
            {
                // Several products have a DischargeCoefficients table (carrier, orifice, meter
                // runs and venturi), each reached through its own dataset field. The combo that
                // fired therefore decides whose coefficients the grid edits.
                gridView.DataSource = dsOrificeData.DischargeCoefficients;
            }
            else if (ci == cmbOrificeLists)
            {
                gridView.DataSource = dsListsAndSettings.ListItems;
            }
            else if (ci == cmbOrificeSettings)
            {
                gridView.DataSource = dsListsAndSettings.Settings;
            }
            else if (ci == cmbOrificeProduct)
            {
                gridView.DataSource = dsSAP.Product;
            }
            else if (ci == cmbOrificeSAPGroup)
            {
                gridView.DataSource = dsSAP.SelectionGroup;
            }
            else if (ci == cmbOrificeSAPItem)
            {
                gridView.DataSource = dsSAP.SelectionData;
            }
            else if (ci == cmbOrificeSAPTable3d)
            {
                gridView.DataSource = dsSAP.Table3d;
            }
            else if (ci == cmbOrificeBusinessRules)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
            }
            else if (ci == cmbOrificeBusinessLogic)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
            }
            else if (ci == cmbOrificeHelpItems)
            {
                gridView.DataSource = dsHelp.HelpItem;
            }
            else if (ci == cmbOrificeHTMLTemplates)
            {
                // The HTML branch repeats the filter-then-bind-then-remove-column sequence of
                // every handler. Changing the template filter or the hidden column means changing
                // each copy.
                dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)TemplateGroup.HTML);
                gridView.DataSource = dsTemplates.Templates.DefaultView;
                if (gridView.Columns.Contains(dsTemplates.Templates.DocImageColumn.ColumnName))
                    gridView.Columns.Remove(dsTemplates.Templates.DocImageColumn.ColumnName);
            }
            else if (ci == cmbVersionHistory)
            {
                dsConfig.SetDefaultSortForVersionHistory();

                gridView.DataSource = dsConfig.VersionHistory.DefaultView;
            }
        }

        /// <summary>
        /// Handles the nozzle combo. Nozzle has no dataset of its own here, so every choice binds
        /// one of the shared tables.
        /// </summary>
        private void cmbGridNozzle_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem ci = (ComboItem)cmbGridNozzle.SelectedItem;

            if (ci == null)
            {
                gridView.DataSource = null;
                return;
            }

            if (ci == cmbNozzleLists)
            {
                gridView.DataSource = dsListsAndSettings.ListItems;
            }
            else if (ci == cmbNozzleSettings)
            {
                gridView.DataSource = dsListsAndSettings.Settings;
            }
            else if (ci == cmbNozzleSAPProduct)
            {
                gridView.DataSource = dsSAP.Product;
            }
            else if (ci == cmbNozzleSAPGroup)
            {
                gridView.DataSource = dsSAP.SelectionGroup;
            }
            else if (ci == cmbNozzleSAPItem)
            {
                gridView.DataSource = dsSAP.SelectionData;
            }
            else if (ci == cmbNozzleSAPTable3d)
            {
                gridView.DataSource = dsSAP.Table3d;
            }
            else if (ci == cmbNozzleBusinessRules)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
            }
            else if (ci == cmbNozzleBusinessLogic)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
            }
            else if (ci == cmbNozzleHelpItems)
            {
                gridView.DataSource = dsHelp.HelpItem;
            }
            else if (ci == cmbNozzleHTML)
            {
                // Here the HTML templates item is the field cmbNozzleHTML; apart from that name,
                // the branch matches the other handlers.
                dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)TemplateGroup.HTML);
                gridView.DataSource = dsTemplates.Templates.DefaultView;
                if (gridView.Columns.Contains(dsTemplates.Templates.DocImageColumn.ColumnName))
                    gridView.Columns.Remove(dsTemplates.Templates.DocImageColumn.ColumnName);
            }
            else if (ci == cmbVersionHistory)
            {
                dsConfig.SetDefaultSortForVersionHistory();

                gridView.DataSource = dsConfig.VersionHistory.DefaultView;
            }
        }

        /// <summary>
        /// Handles the purge meter combo, whose items are the cmbItPM fields. Like the nozzle
        /// handler, it offers only the shared tables.
        /// </summary>
        private void cmbGridPurgeMeter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem ci = (ComboItem)cmbGridPurgeMeter.SelectedItem;

            if (ci == null)
            {
                gridView.DataSource = null;
                return;
            }

            // The chain is tested top to bottom, but the chosen table does not depend on that
            // order, because the selection is a single object compared with each field in turn.
            if (ci == cmbItPMLists)
            {
                gridView.DataSource = dsListsAndSettings.ListItems;
            }
            else if (ci == cmbItPMSettings)
            {
                gridView.DataSource = dsListsAndSettings.Settings;
            }
            else if (ci == cmbItPMSAPProduct)
            {
                gridView.DataSource = dsSAP.Product;
            }
            else if (ci == cmbItPMSAPGroup)
            {
                gridView.DataSource = dsSAP.SelectionGroup;
            }
            else if (ci == cmbItPMSAPData)
            {
                gridView.DataSource = dsSAP.SelectionData;
            }
            else if (ci == cmbItPMSAPTable3d)
            {
                gridView.DataSource = dsSAP.Table3d;
            }
            else if (ci == cmbItPMBusinessRules)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
            }
            else if (ci == cmbItPMBusinessLogic)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
            }
            else if (ci == cmbItPMHelp)
            {
                gridView.DataSource = dsHelp.HelpItem;
            }
            else if (ci == cmbItPMHTMLTemplates)
            {
                // Since the filter is written again on every visit, the rows shown here depend
                // only on this line and not on any earlier state of the view.
                dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)TemplateGroup.HTML);
                gridView.DataSource = dsTemplates.Templates.DefaultView;
                if (gridView.Columns.Contains(dsTemplates.Templates.DocImageColumn.ColumnName))
                    gridView.Columns.Remove(dsTemplates.Templates.DocImageColumn.ColumnName);
            }
            else if (ci == cmbVersionHistory)
            {
                dsConfig.SetDefaultSortForVersionHistory();

                gridView.DataSource = dsConfig.VersionHistory.DefaultView;
            }
        }

        /// <summary>
        /// Handles the meter runs combo. Its own choice binds DischargeCoefficients from
        /// dsMeterRunsData, and the rest bind the shared tables.
        /// </summary>
        private void cmbGridMeterRuns_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem ci = (ComboItem)cmbGridMeterRuns.SelectedItem;

            if (ci == null)
            {
                gridView.DataSource = null;
                return;
            }

            // Only this first branch reaches a meter-run-specific dataset; every else-if after it
            // binds a table that other combos can also bind.
            if (ci == cmbMeterRunsData)
            {
                gridView.DataSource = dsMeterRunsData.DischargeCoefficients;
            }
            else if (ci == cmbMeterRunsLists)
            {
                gridView.DataSource = dsListsAndSettings.ListItems;
            }
            else if (ci == cmbMeterRunsSettings)
            {
                gridView.DataSource = dsListsAndSettings.Settings;
            }
            else if (ci == cmbMeterRunsProduct)
            {
                gridView.DataSource = dsSAP.Product;
            }
            else if (ci == cmbMeterRunsSAPGroup)
            {
                gridView.DataSource = dsSAP.SelectionGroup;
            }
            else if (ci == cmbMeterRunsSAPItem)
            {
                gridView.DataSource = dsSAP.SelectionData;
            }
            else if (ci == cmbMeterRunsSAPTable3d)
            {
                gridView.DataSource = dsSAP.Table3d;
            }
            else if (ci == cmbMeterRunsBusinessRules)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
            }
            else if (ci == cmbMeterRunsBusinessLogic)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
            }
            else if (ci == cmbMeterRunsHelpItems)
            {
                gridView.DataSource = dsHelp.HelpItem;
            }

            else if (ci == cmbMeterRunsHTMLTemplates)
            {
                // The filter compares the group column with the HTML member of TemplateGroup, so
                // templates of any other group are hidden from this grid.
                dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)TemplateGroup.HTML);
                gridView.DataSource = dsTemplates.Templates.DefaultView;
                if (gridView.Columns.Contains(dsTemplates.Templates.DocImageColumn.ColumnName))
                    gridView.Columns.Remove(dsTemplates.Templates.DocImageColumn.ColumnName);
            }

            else if (ci == cmbVersionHistory)
            {
                dsConfig.SetDefaultSortForVersionHistory();

                gridView.DataSource = dsConfig.VersionHistory.DefaultView;
            }




        }

        /// <summary>
        /// Handles the restriction combo. It offers six dsRestrictionData tables:
        /// GasPropertyFactor, PlateThickness, JouleThomson, NoiseLiquid, NoiseGas and
        /// RestrictedByHelpTips. The shared tables follow.
        /// </summary>
        private void cmbGridRestriction_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem ci = (ComboItem)cmbGridRestriction.SelectedItem;

            if (ci == null)
            {
                gridView.DataSource = null;
                return;
            }

            // The six restriction branches come first in one else-if chain, so once a selection
            // matches, no later comparison runs.
            if (ci == cmbRestrictionDesignGPF)
            {
                gridView.DataSource = dsRestrictionData.GasPropertyFactor;
            }
            else if (ci == cmbRestrictionDesignPT)
            {
                gridView.DataSource = dsRestrictionData.PlateThickness;
            }
            else if (ci == cmbRestrictionDesignJT)
            {
                gridView.DataSource = dsRestrictionData.JouleThomson;
            }
            else if (ci == cmbRestrictionDesignNL)
            {
                gridView.DataSource = dsRestrictionData.NoiseLiquid;
            }
            else if (ci == cmbRestrictionDesignNG)
            {
                gridView.DataSource = dsRestrictionData.NoiseGas;
            }
            else if (ci == cmbRestrictionDesignHT)
            {
                gridView.DataSource = dsRestrictionData.RestrictedByHelpTips;
            }
            else if (ci == cmbRestrictionLists)
            {
                gridView.DataSource = dsListsAndSettings.ListItems;
            }
            else if (ci == cmbRestrictionSettings)
            {
                gridView.DataSource = dsListsAndSettings.Settings;
            }
            else if (ci == cmbRestrictionSAPProduct)
            {
                gridView.DataSource = dsSAP.Product;
            }
            else if (ci == cmbRestrictionSAPGroup)
            {
                gridView.DataSource = dsSAP.SelectionGroup;
            }
            else if (ci == cmbRestrictionSAPPart)
            {
                gridView.DataSource = dsSAP.SelectionData;
            }
            else if (ci == cmbRestrictionSAPTable3d)
            {
                gridView.DataSource = dsSAP.Table3d;
            }
            else if (ci == cmbRestrictionBusinessRules)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
            }
            else if (ci == cmbRestrictionBusinessLogic)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
            }
            else if (ci == cmbRestrictionHelpItems)
            {
                gridView.DataSource = dsHelp.HelpItem;
            }
            else if (ci == cmbRestrictionHTMLTemplates)
            {
                // The image column is removed each time this branch runs, since rebinding can
                // bring it back in the grid's column set.
                dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)TemplateGroup.HTML);
                gridView.DataSource = dsTemplates.Templates.DefaultView;
                if (gridView.Columns.Contains(dsTemplates.Templates.DocImageColumn.ColumnName))
                    gridView.Columns.Remove(dsTemplates.Templates.DocImageColumn.ColumnName);
            }
            else if (ci == cmbVersionHistory)
            {
                dsConfig.SetDefaultSortForVersionHistory();

                gridView.DataSource = dsConfig.VersionHistory.DefaultView;
            }
        }

        /// <summary>
        /// Handles the stack calculation combo. Its three own tables, FPD580Data, KFactors_Torbar
        /// and MaxDP_Torbar, are read from dsStackCalcData rather than from dsCompactMasterData,
        /// which has tables with two of the same names.
        /// </summary>
        private void cmbGridStackCalc_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem ci = (ComboItem)cmbGridStackCalc.SelectedItem;

            if (ci == null)
            {
                gridView.DataSource = null;
                return;
            }

            // The first three comparisons are separate if statements. Each one is evaluated for
            // every selection, and only a match on the third leads into the else-if chain below.
            if (ci == cmbStackCalcFPD580)
            {
                gridView.DataSource = dsStackCalcData.FPD580Data;
            }
            if (ci == cmbStackCalcKFactors)
            {
                gridView.DataSource = dsStackCalcData.KFactors_Torbar;
            }
            if (ci == cmbStackCalcMaxDP)
            {
                gridView.DataSource = dsStackCalcData.MaxDP_Torbar;
            }


            else if (ci == cmbStackCalcLists)
            {
                gridView.DataSource = dsListsAndSettings.ListItems;
            }
            else if (ci == cmbStackCalcSettings)
            {
                gridView.DataSource = dsListsAndSettings.Settings;
            }
            else if (ci == cmbStackCalcSAPProducts)
            {
                gridView.DataSource = dsSAP.Product;
            }
            else if (ci == cmbStackCalcSAPGroups)
            {
                gridView.DataSource = dsSAP.SelectionGroup;
            }
            else if (ci == cmbStackCalcSAPItems)
            {
                gridView.DataSource = dsSAP.SelectionData;
            }
            else if (ci == cmbStackCalcSAPTable3d)
            {
                gridView.DataSource = dsSAP.Table3d;
            }
            else if (ci == cmbStackCalcBusinessRules)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
            }
            else if (ci == cmbStackCalcBusinessLogic)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
            }
            else if (ci == cmbStackCalcHelpItems)
            {
                gridView.DataSource = dsHelp.HelpItem;
            }
            else if (ci == cmbStackCalcHTMLTemplates)
            {
                // Binding the filtered DefaultView means the grid's rows change whenever the
                // Templates table or this filter changes, without rebinding.
                dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)TemplateGroup.HTML);
                gridView.DataSource = dsTemplates.Templates.DefaultView;
                if (gridView.Columns.Contains(dsTemplates.Templates.DocImageColumn.ColumnName))
                    gridView.Columns.Remove(dsTemplates.Templates.DocImageColumn.ColumnName);
            }
            else if (ci == cmbVersionHistory)
            {
                dsConfig.SetDefaultSortForVersionHistory();

                gridView.DataSource = dsConfig.VersionHistory.DefaultView;
            }
        }

        /// <summary>
        /// Handles the Torbar combo. It offers seven dsTorbarData tables (TorbarData, IsoValveData,
        /// StandOffData, LengthAndMass, MaxDP, KFactors and IDtoLineSize), followed by the shared
        /// tables.
        /// </summary>
        private void cmbGridTorbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem ci = (ComboItem)cmbGridTorbar.SelectedItem;

            if (ci == null)
            {
                gridView.DataSource = null;
                return;
            }

            // As in the stack calculation handler, the first three tests are standalone ifs and
            // only the third heads the else-if chain.
            if (ci == cmbTorbarDesignData)
            {
                gridView.DataSource = dsTorbarData.TorbarData;
            }
            if (ci == cmbTorbarIsoValveData)
            {
                gridView.DataSource = dsTorbarData.IsoValveData;
            }
            if (ci == cmbTorbarStandoffData)
            {
                gridView.DataSource = dsTorbarData.StandOffData;
            }

            else if (ci == cmbTorbarLengthAndMass)
            {
                gridView.DataSource = dsTorbarData.LengthAndMass;
            }
            else if (ci == cmbTorbarMaxDP)
            {
                gridView.DataSource = dsTorbarData.MaxDP;
            }
            else if (ci == cmbTorbarKFactor)
            {
                gridView.DataSource = dsTorbarData.KFactors;
            }
            else if (ci == cmbTorbarIDtoLineSize)
            {
                gridView.DataSource = dsTorbarData.IDtoLineSize;
            }
            else if (ci == cmbTorbarLists)
            {
                gridView.DataSource = dsListsAndSettings.ListItems;
            }
            else if (ci == cmbTorbarSettings)
            {
                gridView.DataSource = dsListsAndSettings.Settings;
            }
            else if (ci == cmbTorbarSAPProduct)
            {
                gridView.DataSource = dsSAP.Product;
            }
            else if (ci == cmbTorbarSAPGroup)
            {
                gridView.DataSource = dsSAP.SelectionGroup;
            }
            else if (ci == cmbTorbarSAPItem)
            {
                gridView.DataSource = dsSAP.SelectionData;
            }
            else if (ci == cmbTorbarSAPTable3d)
            {
                gridView.DataSource = dsSAP.Table3d;
            }
            else if (ci == cmbTorbarBusinessRules)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
            }
            else if (ci == cmbTorbarBusinessLogic)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
            }
            else if (ci == cmbTorbarHelpItems)
            {
                gridView.DataSource = dsHelp.HelpItem;
            }

            else if (ci == cmbTorbarHTMLTemplates)
            {

                // This filter compares numerically against the group column. A template row whose
                // group value is not the HTML number stays in the table but is left out of this
                // view.
                dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)TemplateGroup.HTML);
                gridView.DataSource = dsTemplates.Templates.DefaultView;
                if (gridView.Columns.Contains(dsTemplates.Templates.DocImageColumn.ColumnName))
                    gridView.Columns.Remove(dsTemplates.Templates.DocImageColumn.ColumnName);
            }
            else if (ci == cmbVersionHistory)
            {
                dsConfig.SetDefaultSortForVersionHistory();

                gridView.DataSource = dsConfig.VersionHistory.DefaultView;
            }



        }

        /// <summary>
        /// Handles the venturi combo. Its own tables are DischargeCoefficients and FlangeData from
        /// dsVenturiData, mixed in the chain with the shared choices.
        /// </summary>
        private void cmbGridVenturi_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem ci = (ComboItem)cmbGridVenturi.SelectedItem;

            if (ci == null)
            {
                gridView.DataSource = null;
                return;
            }

            // The shared lists item is tested before the venturi tables here. That order does not
            // change the outcome, because each branch matches only its own item field.
            if (ci == cmbVenturiLists)
            {
                gridView.DataSource = dsListsAndSettings.ListItems;
            }
            else if (ci == cmbVenturiDataC)
            {
                gridView.DataSource = dsVenturiData.DischargeCoefficients;
            }
            else if (ci == cmbVenturiDataF)
            {
                gridView.DataSource = dsVenturiData.FlangeData;
            }
            else if (ci == cmbVenturiSettings)
            {
                gridView.DataSource = dsListsAndSettings.Settings;
            }
            else if (ci == cmbVenturiSAPProduct)
            {
                gridView.DataSource = dsSAP.Product;
            }
            else if (ci == cmbVenturiSAPGroup)
            {
                gridView.DataSource = dsSAP.SelectionGroup;
            }
            else if (ci == cmbVenturiSAPItem)
            {
                gridView.DataSource = dsSAP.SelectionData;
            }
            else if (ci == cmbVenturiSAPTable3d)
            {
                gridView.DataSource = dsSAP.Table3d;
            }
            else if (ci == cmbVenturiBusinessRules)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
            }
            else if (ci == cmbVenturiBusinessLogic)
            {
                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
            }
            else if (ci == cmbVenturiHelpItems)
            {
                gridView.DataSource = dsHelp.HelpItem;
            }
            else if (ci == cmbVenturiHTML)
            {
                // The HTML item here is the field cmbVenturiHTML, and its branch applies the same
                // filter and column removal as the other handlers.
                dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)TemplateGroup.HTML);
                gridView.DataSource = dsTemplates.Templates.DefaultView;
                if (gridView.Columns.Contains(dsTemplates.Templates.DocImageColumn.ColumnName))
                    gridView.Columns.Remove(dsTemplates.Templates.DocImageColumn.ColumnName);
            }
            else if (ci == cmbVersionHistory)
            {
                dsConfig.SetDefaultSortForVersionHistory();

                // The version history view is bound last in every chain, after
                // SetDefaultSortForVersionHistory has prepared it.
                gridView.DataSource = dsConfig.VersionHistory.DefaultView;
            }
        }
    }
}

/*
 * Handlers for the main form's grids and combo boxes. A choice in the wedge combo picks which
 * loaded table the shared gridView shows. A choice in the language combo is routed through
 * SetLanguage to a per-product routine chosen by _prodType. Cell edits in either grid set _bDirty
 * once the form exists. ClearDatasets empties every unit and data set the form holds.
 */
using System;
using System.Runtime;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomItems;
using CustomItems.UnitsEtc;
using UtilityForms;


namespace Application_Configurator
{
    public partial class frmMain : Form
    {
        #region Methods
        /// <summary>
        /// Each selected ComboItem is matched by reference against the designer's items, and the
        /// first match binds its table and returns. An item that matches none leaves the current
        /// DataSource in place.
        /// </summary>
        private void cmbGridWedge_SelectedIndexChanged( object sender, EventArgs e )
        {

            // Set data set for display

            var item = (DevComponents.Editors.ComboItem)((ComboBox)cmbGridWedge).SelectedItem;

            if( item == null )
            {

                // With nothing selected, the grid is unbound and shows no rows.
                gridView.DataSource = null;
                return;

            }

            if( item == cmbWedgeDesignData )
            {

                gridView.DataSource = dsWedgeData.WedgeHDRatio;
                return;

            }
            if( item == cmbWedgeLists )
            {

                gridView.DataSource = dsListsAndSettings.ListItems;
                return;

            }
            if( item == cmbWedgeSettings )
            {

                gridView.DataSource = dsListsAndSettings.Settings;
                return;

            }
            if( item == cmbWedgeSAPProduct )
            {

                gridView.DataSource = dsSAP.Product;
                return;

            }
            if( item == cmbWedgeSAPGroup )
            {

                gridView.DataSource = dsSAP.SelectionGroup;
                return;

            }
            if( item == cmbWedgeSAPItems )
            {

                gridView.DataSource = dsSAP.SelectionData;
                return;

            }
            if( item == cmbWedgeSAPTable3d )
            {

                gridView.DataSource = dsSAP.Table3d;
                return;

            }
            if( item == cmbWedgeHelpItems )
            {

                gridView.DataSource = dsHelp.HelpItem;
                return;

            }
            if( item == cmbWedgeBusinessRules )
            {

                gridView.DataSource = dsBusinessRulesAndLogic.BusinessRules;
                return;

            }
            if( item == cmbWedgeBusinessLogic )
            {

                gridView.DataSource = dsBusinessRulesAndLogic.BusinessLogic;
                return;

            }
            if( item == cmbWedgeHTMLTemplates )
            {

                // The filter keeps only template rows whose doc group column equals 20. It is set
                // on the table's shared DefaultView and is never cleared in this handler, so it
                // persists after the grid switches to another table.
                dsTemplates.Templates.DefaultView.RowFilter = String.Format( "[{0}] = {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, 20 );

                gridView.DataSource = dsTemplates.Templates.DefaultView;

                // The image column is dropped after binding so it does not appear in the grid. The
                // Contains check is needed because Remove by name throws when the column is
                // absent.
                if( gridView.Columns.Contains( dsTemplates.Templates.DocImageColumn.ColumnName ) )
                    gridView.Columns.Remove( dsTemplates.Templates.DocImageColumn.ColumnName );

                return;

            }
            if( item == cmbVersionHistory )
            {

                // The sort is applied to the data set before the grid binds to the VersionHistory
                // view.
                dsConfig.SetDefaultSortForVersionHistory();
                gridView.DataSource = dsConfig.VersionHistory.DefaultView;

                return;

            }

        }


        /// <summary>
        /// The error is reported and the event is cancelled, so the failing operation is abandoned
        /// instead of surfacing as the grid's own error dialog.
        /// </summary>
        private void gridView_DataError( object sender, DataGridViewDataErrorEventArgs e )
        {

            ErrorHandling.ErrorReporter( "gridView_DataError", e.Exception, true );

            e.Cancel = true;

        }


        private void cmbLanguage_SelectedIndexChanged( object sender, EventArgs e )
        {

            var item = (DevComponents.Editors.ComboItem)( (ComboBox)cmbLanguage ).SelectedItem;

            // An empty selection is replaced by UK English. Setting SelectedItem normally raises
            // this event again, and that second pass calls SetLanguage for UK English.
            if( item == null )
            {

                ( (ComboBox)cmbLanguage ).SelectedItem = cmbDataEnglishUK;

                return;

            }

            if( item == cmbDataEnglishUK )
            {

                // The bool returned by SetLanguage is not used by this handler.
                SetLanguage( Languages._ENGLISH_UK );
                return;

            }
            if( item == cmbDataEnglishUS )
            {

                SetLanguage( Languages._ENGLISH_US );
                return;

            }
            if( item == cmbDataFrench )
            {

                SetLanguage( Languages._FRENCH );
                return;

            }
            if( item == cmbDataGerman )
            {

                SetLanguage( Languages._GERMAN );
                return;

            }
            if( item == cmbDataSpanish )
            {

                SetLanguage( Languages._SPANISH );
                return;

            }
            if( item == cmbDataRussian )
            {

                SetLanguage( Languages._RUSSIAN );
                return;

            }

        }


        /// <summary>
        /// Shows the data of the chosen product in the given language.
        /// </summary>
        private bool SetLanguage( Languages lang )
        {

            // Dispatch depends only on the current _prodType. Every product type not listed,
            // including any added later, falls through to SetSolveDPLanguage.
            switch( _prodType )
            {
                case ProductType.CompactMaster:
                    return SetCompactLanguage( lang );
                case ProductType.MeasurementOrifice:
                    return SetOrificeLanguage( lang );
                case ProductType.Nozzle:
                    return SetNozzleLanguage( lang );
                case ProductType.OrificeCarriers:
                    return SetCarrierLanguage( lang );
                case ProductType.OrificeMeterRuns:
                    return SetMeterRunsLanguage( lang );
                case ProductType.PurgeMeter:
                    return SetPurgeMeterLanguage( lang );
                case ProductType.RestrictionOrifice:
                    return SetRestrictionLanguage( lang );
                case ProductType.StackCalc:
                    return SetStackCalcLanguage( lang );
                case ProductType.Torbar:
                    return SetTorbarLanguage( lang );
                case ProductType.Venturi:
                    return SetVenturiLanguage( lang );
                case ProductType.Wedge:
                    return SetWedgeLanguage( lang );
                default:
                    return SetSolveDPLanguage( lang );
            }

        }


        private void gridTemplates_CellValueChanged( object sender, DataGridViewCellEventArgs e )
        {

            // Changes raised before the form is created, such as those caused by data binding
            // during load, do not mark the form dirty.
            if( this.Created == false )
                return;

            // Negative indices refer to header cells, which hold no data.
            if( e.ColumnIndex < 0 || e.RowIndex < 0 )
                return;

            _bDirty = true;

            return;

        }


        private void gridView_CellValueChanged( object sender, DataGridViewCellEventArgs e )
        {

            // The guards here work as in gridTemplates_CellValueChanged, so only real cell edits
            // after creation set _bDirty.
            if( this.Created == false )
                return;

            if( e.ColumnIndex < 0 || e.RowIndex < 0 )
                return;

            _bDirty = true;

            return;

        }


        /// <summary>
        /// Empties the loaded unit and data sets, the package store and its version history, the
        /// SAP data and the templates.
        /// </summary>
        private void ClearDatasets()
        {

            // The unit sets, the data sets and the templates are emptied in the same call. Grids
            // bound to any of these tables remain bound but show no rows.
            uDensity.Clear();
            uDiffPress.Clear();
            uFlow.Clear();
            uLength.Clear();
            uMass.Clear();
            uParticulate.Clear();
            uPressure.Clear();
            dsSatSteam.Clear();
            uTemperature.Clear();
            uVelocity.Clear();
            uViscosity.Clear();
            dsWaterSteam.Clear();
            dsWaterVapour.Clear();
            dsPipeSizes.Clear();
            dsFlangeSizes.Clear();
            dsFluids.Clear();
            dsCompactMasterData.Clear();
            dsOrificeData.Clear();
            dsRestrictionData.Clear();
            dsStackCalcData.Clear();
            dsTorbarData.Clear();
            dsVenturiData.Clear();
            dsWedgeData.Clear();
            dsBusinessRulesAndLogic.Clear();
            dsListsAndSettings.Clear();
            dsHelp.Clear();
            dsTxtStrs.Clear();
            dsConfig.Clear();
            dsTemplates.Clear();
            dsSAP.Clear();
            dsCarrierData.Clear();
            dsFPD175Data.Clear();
            dsMeterRunsData.Clear();
            dsNozzleData.Clear();
            dsPurgeMeterData.Clear();

        }

        #endregion

        #region Events

        private void gridTemplates_ColumnHeaderMouseClick( object sender, DataGridViewCellMouseEventArgs e )
        {

            // Every header click sorts ascending. Clicking the same header again repeats the same
            // order rather than reversing it.
            gridTemplates.Sort( gridTemplates.Columns[e.ColumnIndex], System.ComponentModel.ListSortDirection.Ascending );

        }

        #endregion


        private void gridBusinessRules_RowEnter( object sender, DataGridViewCellEventArgs e )
        { 
        
        }
    }
}

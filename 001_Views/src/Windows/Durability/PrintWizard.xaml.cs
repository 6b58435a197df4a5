using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Common.Language;
using Views.Utils;
using Views.Printing;
using ViewModels.ViewModels.Durability.Results.Data;
using ViewModels.ViewModels.Durability.Shared.Print;

namespace Views.Windows.Durability
{
    /// <summary>
    /// Interaction logic for PrintWizard.xaml
    /// </summary>
    public partial class PrintWizard : UserControl
    {
        public PrintWizard()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Handles the print button click event.
        /// Gets each handler's DataContext, copies the handler's view-model and prints the designated items.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // One document collects every chosen section of both walls, head wall first, then
            // anchor wall.
            var flowToPrint = new MainPrint();
            // Shared by both walls through ref, so the anchor wall's first section still gets a
            // page break after the head wall printed anything.
            var firstPage = true;
            //Get flow documents from all tab controls
            var headWallHandlerViewModel = HeadWallGrid.DataContext as IPrintWallHandlerViewModel;
            var anchorWallHandlerViewModel = AnchorWallGrid.DataContext as IPrintWallHandlerViewModel;

            if (headWallHandlerViewModel != null)
            {
                PrintWall(flowToPrint, headWallHandlerViewModel, ref firstPage);
            }

            if (anchorWallHandlerViewModel != null)
            {
                PrintWall(flowToPrint, anchorWallHandlerViewModel, ref firstPage);
            }

            var printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintDocument(((IDocumentPaginatorSource)flowToPrint.FlowDoc).DocumentPaginator, LanguageProvider.Get("PrintWizard"));
            }
        }

        /// <summary>
        /// Adds the flow document sections of the wall handler's durability view-model
        /// that are checked for printing.
        /// </summary>
        /// <param name="flowToPrint">The flow to print</param>
        /// <param name="wallHandler">The wall handler view model.</param>
        /// <param name="firstPage">Bool indicating if section is firstPage</param>
        private void PrintWall(MainPrint flowToPrint, IPrintWallHandlerViewModel wallHandler, ref Boolean firstPage)
        {
            var durabilityvm = wallHandler.DurabilityViewModelToPrint;
            //print sheetpile
            if (wallHandler.PrintSheetPile)
            {
                // Pushes the tab's edits into its model before the section binds to it, so the
                // printout shows current values.
                durabilityvm.SheetPileTabViewModel.SyncWithModel();
                //If next complete section is to be printed. New page
                if (!firstPage)
                {
                    flowToPrint.FlowDoc.Blocks.Add(new Section { BreakPageBefore = true });
                }

                var docsection = new SheetPileSection();
                docsection.SheetPileDocSection.DataContext = durabilityvm;
                // ToList copies the blocks first, since adding a block to another document removes
                // it from the source collection and would break direct enumeration.
                flowToPrint.FlowDoc.Blocks.AddRange(docsection.FlowDoc.Blocks.ToList());
                firstPage = false;
            }

            //print corrosion
            if (wallHandler.PrintCorrosion && durabilityvm.CorrosionTabViewModel.CorrosionRates.HasCorrosion)
            {
                durabilityvm.CorrosionTabViewModel.SyncWithModel();
                //If next complete section is to be printed. New page
                if (!firstPage)
                {
                    flowToPrint.FlowDoc.Blocks.Add(new Section { BreakPageBefore = true });
                }

                var docsection = new CorrosionSection();
                docsection.CorrosionDocSection.DataContext = durabilityvm;
                flowToPrint.FlowDoc.Blocks.AddRange(docsection.FlowDoc.Blocks.ToList());
                firstPage = false;
            }

            //print results results main doc
            if (wallHandler.PrintResults && durabilityvm.ResultsTabViewModel.LoadResults != null &&
                durabilityvm.ResultsTabViewModel.LoadResults.Count > 0)
            {
                durabilityvm.ResultsTabViewModel.SyncWithModel();
                //If next section is to be printed. New page
                if (!firstPage)
                {
                    flowToPrint.FlowDoc.Blocks.Add(new Section { BreakPageBefore = true });
                }

                var docsection = new ResultsSection();
                docsection.ResultsDocSection.DataContext = durabilityvm;
                flowToPrint.FlowDoc.Blocks.AddRange(docsection.FlowDoc.Blocks.ToList());
                firstPage = false;
            }

            // print results details 
            if (durabilityvm.ResultsTabViewModel.LoadResults != null
                && durabilityvm.ResultsTabViewModel.LoadResults.Count > 0)
            {
                if (durabilityvm.ResultsTabViewModel.LoadResults.Any(n => n.IsToPrint))
                {
                    durabilityvm.ResultsTabViewModel.SyncWithModel();
                    //If next complete section is to be printed. New page
                    if (!firstPage && !wallHandler.PrintResults)
                    {
                        flowToPrint.FlowDoc.Blocks.Add(new Section { BreakPageBefore = true });
                    }

                    foreach (LoadResultViewModel loadresult in durabilityvm.ResultsTabViewModel.LoadResults)
                    {
                        if (loadresult.IsToPrint)
                        {
                            var docsection = new LoadResultDetails();
                            docsection.ResultsDocSection.DataContext = loadresult;
                            flowToPrint.FlowDoc.Blocks.AddRange(docsection.FlowDoc.Blocks.ToList());
                        }
                    }

                    // Set only when at least one detail was added; with no marked result this wall
                    // leaves firstPage untouched.
                    firstPage = false;
                }
            }

        }


    }
}

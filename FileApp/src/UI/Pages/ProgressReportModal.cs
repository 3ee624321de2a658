/*
 * Shows a modal with two radio-style rows, Monthly and Never, for choosing how often a progress
 * report is sent, and saves the choice when the modal closes. Each row stores its choice under the
 * "Key" entry of its Data dictionary. On initialization the stored choice is read and the matching
 * row is highlighted. A tap records the new choice and moves the highlight. Closing writes the
 * recorded choice back before the base close runs.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Pages
{
    using System;
    using System.Collections.Generic;
    using Olive;
    using ExecutionQueueTask = System.Threading.Tasks.Task;
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Settings/SingleSettingPages/ProgressReportModal.zbl")]
    internal class ProgressReportModal : BaseModal
    {
        public Zebble.Stack ProgressReportOption = new Zebble.Stack();
        /// <summary>
        /// Current selection: written only by RadioTapped and read by CloseTouched, so whatever was
        /// loaded is saved back even if no row is tapped.
        /// </summary>
        private string ProgressReportType;
        
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            ProgressReportOption.Id = "ProgressReportOption";
            // The "Key" value must match the string MonthlyTapped passes, because RadioTapped
            // compares the two to decide which row is active.
            var __row1 = new Zebble.Row
            {
                CssClass = "radio-group"
            }.On
            (
                x => x.Tapped,
                MonthlyTapped
            ).Set
            (
                x => x.Style.Margin.Bottom(10)
            ).Set
            (
                x => ((System.Collections.Generic.Dictionary<string, object>)x.Data)["Key"] = "Monthly"
            );
            
            var CanvasBG1 = new Zebble.Canvas();
            
            var MonthlyText = new SolveRioTextView
            {
                Translate = true,
                Text = "Monthly"
            };
            
            // The "Key" value must equal the string NeverTapped passes, or this row can never be
            // highlighted.
            var __row2 = new Zebble.Row
            {
                CssClass = "radio-group"
            }.On
            (
                x => x.Tapped,
                NeverTapped
            ).Set
            (
                x => ((System.Collections.Generic.Dictionary<string, object>)x.Data)["Key"] = "Never"
            );
            
            var CanvasBG2 = new Zebble.Canvas();
            
            var NeverText = new SolveRioTextView
            {
                Translate = true,
                Text = "Never"
            };
            
            await
            (
                __row1.AddRange
                (
                    new View[] { CanvasBG1, MonthlyText }
                )
            );
            
            await
            (
                __row2.AddRange
                (
                    new View[] { CanvasBG2, NeverText }
                )
            );
            
            await
            (
                ProgressReportOption.AddRange
                (
                    new View[] { __row1, __row2 }
                )
            );
            
            // The rows are filled and placed in ProgressReportOption before that stack is attached
            // to Content.
            await
            (
                Content.Add
                (
                    ProgressReportOption,
                    false
                )
            );
        }
        
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            Title.Set(Domain.UITranslations.Translate("Progress Report"));
            SetIcon("mail");
            // Item2 of the stored tuple is the choice string. A value that matches neither key
            // leaves both rows unhighlighted.
            RadioTapped(Domain.ProgressReportState.GetLocal().Item2);
        }
        
        private void RadioTapped(string activeRadioType)
        {
            ProgressReportType = activeRadioType;
            // Each Row under ProgressReportOption gets "active" only when its Key equals the
            // argument. For example, "Never" highlights the second row and gives the first an
            // empty state.
            ProgressReportOption.AllChildren<Zebble.Row>().Do(q => q.PseudoCssState = @"active".OnlyWhen(((System.Collections.Generic.Dictionary<string, object>)q.Data)[@"Key"].ToString() == activeRadioType));
        }
        
        private void MonthlyTapped()
        {
            RadioTapped("Monthly");
        }
        
        private void NeverTapped()
        {
            RadioTapped("Never");
        }
        
        protected override async Task CloseTouched()
        {
            // The choice is awaited into storage before the base close runs, so it is saved before
            // the modal goes away.
            await Domain.ProgressReportState.Set(ProgressReportType, false);
            await base.CloseTouched();
        }
    }
}

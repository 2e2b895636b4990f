/*
 * Wraps a SwitchButton so that a bool can be two-way bound, with true shown as the Left position
 * and false as the Right position. When the Lever parameter changes, it stores the value, raises
 * LeverChanged and, if the reevaluate flag is set, moves the private switch position to match.
 * When the inner switch reports a new position, SwitchPositionChanged sets Lever through its
 * setter and then records the position. BuildRenderTree reads that position to pick a green or red
 * background class.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Galbelix.Blazor.Enums;

namespace DORLELIO.Blazor.Shared.Components
{
    public class BindableSwitchButton : ComponentBase
    {
        private bool lever = false;

        [Parameter]
        public bool IsReadOnly { get; set; } = false;

        [Parameter]
        public string CssClass { get; set; }

        #region Lever

        [Parameter]
        public EventCallback<bool> LeverChanged { get; set; }

        [Parameter]
        public bool ShouldReevaluteSwitchPostitionOnModelChanged { get; set; }

        [Parameter]
        public bool Lever
        {
            get => lever;
            set
            {
                // This guard stops the call from SwitchPositionChanged from setting Lever again
                // and keeps LeverChanged from firing when the value is unchanged.
                if (lever == value)
                    return;

                lever = value;

                LeverChanged.InvokeAsync(value);

                // Without this flag, a new Lever value from the parent leaves switchPosition as it
                // was, so the rendered switch keeps its old side. For example, with the flag set,
                // Lever going from true to false calls SwitchPositionChanged(Right). Lever is
                // already false, so it is not set again, and switchPosition becomes Right.
                if (ShouldReevaluteSwitchPostitionOnModelChanged)
                    SwitchPositionChanged(value ? SwitchPosition.Left : SwitchPosition.Right);
            }
        }

        #endregion

        #region Inner Switch Button

        private SwitchPosition switchPosition { get; set; }

        #endregion

        #region Initialization

        /// <summary>
        /// Parameters are assigned before OnInitialized runs, so the first render reflects the
        /// Lever value passed in.
        /// </summary>
        protected override void OnInitialized() => switchPosition = Lever ? SwitchPosition.Left : SwitchPosition.Right;

        #endregion

        #region Component Events
        private void UpdateSwitchPostion() => switchPosition = Lever ? SwitchPosition.Left : SwitchPosition.Right;

        /// <summary>
        /// Lever is changed only when the reported side differs from it, so LeverChanged fires only
        /// on a real change. The position is stored either way.
        /// </summary>
        private void SwitchPositionChanged(SwitchPosition switchPosition)
        {
            if (switchPosition ==  SwitchPosition.Left && !lever)
                Lever = true;
            else if (switchPosition == SwitchPosition.Right && lever)
                Lever = false;

            this.switchPosition = switchPosition;           
        }
        #endregion

        #region Rendering

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The leading space lets this class be appended straight to CssClass. A null CssClass
            // concatenates as empty.
            string stateClass = switchPosition == SwitchPosition.Left ? " switcher-green-bg" : " switcher-red-bg";
            Expression<Func<SwitchPosition>> valueExpression = () => switchPosition;

            builder.OpenComponent<SwitchButton>(0);
            builder.AddAttribute(1, "CssClass", CssClass + stateClass);
            builder.AddAttribute(2, "ValueChanged", EventCallback.Factory.Create<SwitchPosition>(this, SwitchPositionChanged));
            builder.AddAttribute(3, "Value", switchPosition);
            builder.AddAttribute(4, "ValueExpression", valueExpression);
            builder.AddAttribute(5, "IsReadonly", IsReadOnly);
            builder.AddAttribute(6, "LabelLeftContent", (RenderFragment)(content =>
                content.AddMarkupContent(7, "<span class=\"fa-solid fa-check\" b-5dra7k0jhh></span>")));
            builder.AddAttribute(8, "LabelRightContent", (RenderFragment)(content =>
                content.AddMarkupContent(9, "<span class=\"fa-solid fa-ban\" b-5dra7k0jhh></span>")));
            builder.CloseComponent();
        }

        #endregion
    }
}

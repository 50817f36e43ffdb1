/*
 * Scripted action that executes exactly one of its executable children, picked at random using a
 * weight per child, and lets that child finish the action. Each child carries an ActionData
 * extra-data object, whose type is declared through ExtraDataForChildActionsType. Its Weight feeds
 * the random pick.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ZX.Editor
{
    [DisplayName(" ⇶ {Execute Random Action}"), TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Selects randomly one of its child actions to execute. You can also configure the weights of the action to adjust their chances.")]
    sealed class ZXAction_Random : ZXAction
    {
        [DisplayName("* Random Action Parameters"), TypeConverter(typeof(ExpandableObjectConverter))]
        sealed class ActionData
        {
            /// <summary>
            /// Defaults to 1, so children that are left untouched all get the same weight.
            /// </summary>
            int weight = 1;

            public ActionData()
            {
            }

            #region  Properties

            [DisplayName("Weight"), Category("Random Configuration")]
            [Description("Aditionally, you can write a weight for every action separated by commas. For example: '1, 3, 1' means that the second action has three times the chance to be trigguered than the fist and three actions.")]
            public int Weight { get => weight; set => weight = value; }

            #endregion


            public override string ToString()
            {
                return string.Empty;
            }
        }

        public ZXAction_Random() : base()
        {
        }

        public override bool HasChildrenActions()
        {
            return true;
        }

        protected override void ExecuteCore(Action onFinished)
        {
            if (ExecutableActions.Count() == 0)
            {
                onFinished?.Invoke();
            }
            else
            {
                var weights = new List<int>();
                // Weights are collected in the same order as ExecutableActions, so entry i of the
                // list belongs to child i when both are handed to RandomElementWithWeights.
                foreach (var a in this.ExecutableActions)
                {
                    weights.Add(a.GetExtraData<ActionData>().Weight);
                }
                // onFinished is handed to the chosen child, so this action finishes when that
                // child does.
                ExecutableActions.RandomElementWithWeights(weights).Execute(onFinished);
            }
        }
        public override string ToString()
        {
            // The count comes from Actions, not ExecutableActions, so it can differ from the
            // number of children the pick chooses from.
            return " {Execute Random Action:" + this.Actions.Count() + "}";
        }

        protected override Type ExtraDataForChildActionsType => typeof(ActionData);

    }
}

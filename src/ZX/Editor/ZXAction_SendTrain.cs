/*
 * Scripted action that starts the train on a given line, creating one with three carriages if none
 * exists. It can also stop the train at the Command Center cell to run an unloading script. It
 * does nothing outside a campaign or in an invalidated level, and on every path it calls
 * onFinished without waiting for the run to end.
 */
using DXVision;
using System.ComponentModel;
using System.Linq;
using ZX.Entities;

namespace ZX.Editor
{
    [DisplayName(" ▶ Send Train"), TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("It sends the train from their origin position, stops at the Command Center, and continue to the end of the line.")]
    sealed class ZXAction_SendTrain : ZXAction
    {
        string idLine = "U";
        bool goToCommandCenter = true;

        public ZXAction_SendTrain() : base()
        {
        }

        public override bool PublicUse => false;


        public string IDLine { get => idLine; set => idLine = value; }

        public bool GoToCommandCenter { get => goToCommandCenter; set => goToCommandCenter = value; }


        protected override void ExecuteCore(System.Action onFinished)
        {
            if (ZXCampaign.GetCurrent() == null)
            {
                onFinished?.Invoke();
            }
            else
            {
                if (ZXLevelState.GetCurrent().IsInvalidatedLevel())
                {
                    onFinished?.Invoke();
                }
                else
                {
                    // Reuses the first Locomotive in the scene whose IDLine matches. "U" is the
                    // default line.
                    var TB = DXGame.Current.EntitiesOfType<Locomotive>().Where(a => a.IDLine == this.IDLine).FirstOrDefault();
                    if (TB == null)
                    {
                        TB = (Locomotive)TemplateCatalog.TemplateGroup08.GetTemplate08024().CreateInstance();
                        TB.IDLine = this.IDLine;
                        TB.AddCarriage(TrainCarriage.TypeOfCarriage.Colonists);
                        TB.AddCarriage(TrainCarriage.TypeOfCarriage.Soldiers);
                        TB.AddCarriage(TrainCarriage.TypeOfCarriage.Goods);
                        TB.AddToScene();
                    }

                    // Stop points are cleared on every send, so a reused train keeps none from an
                    // earlier run.
                    TB.StopPoints.Clear();
                    if (this.GoToCommandCenter)
                    {
                        // Without a known Command Center cell, no stop is added and
                        // Locomotive.SetLineId is not called.
                        if (ZXLevelState.GetCurrent().CurrentCommandCenterCell.HasValue)
                        {
                            Locomotive.SetLineId(this.IDLine);
                            ZXScript script = new ZXScript();
                            script.RootAction.AddChild(new ZXAction_TrainUnloadColonists());
                            // The stop carries a new script whose root action runs
                            // ZXAction_TrainUnloadColonists at that cell.
                            TB.StopPoints.Add(new Locomotive.StopPoint(ZXLevelState.GetCurrent().CurrentCommandCenterCell.Value.Add(0, 0), script, 0f, false));
                        }

                    }
                    // Direction flag and rail offset are reset before BeginRun, so a reused train
                    // starts its run the same way as a newly created one.
                    TB.Inverse = false;
                    TB.ResetRailOffset();
                    TB.BeginRun();

                    onFinished?.Invoke();

                }
            }
        }
        public override string ToString()
        {
            return " Send Train " + (string.IsNullOrWhiteSpace(this.Source_ZXCode) ? string.Empty : this.Source_ZXCode);
        }
    }
}

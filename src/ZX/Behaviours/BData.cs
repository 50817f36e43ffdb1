/*
 * Holds one entity's behaviour state: its current command, target angle, target entity and command
 * target, several optional positions and a path point index. Setting a different command through
 * SetCommand clears ActionPrepared, while IDAction maps commands to and from their ID, with 0
 * meaning none, looking them up through GameMain. OnReset restores the defaults.
 */
using System;
using System.Drawing;
using ZX.Commands;
using ZX.Entities;
using DXVision;

namespace ZX.Behaviours
{
    sealed class BData : DXBehaviourData
    {
        ZXCommand action;


        public ZXCommand GetCommand()
        {
            return action;
        }
        public void SetCommand(ZXCommand value)
        {
            // Setting the same command again keeps ActionPrepared, so preparation already done for
            // it survives.
            if (action != value)
            {
                action = value;
                ActionPrepared = false;
            }
        }

        float? angle = null;

        public System.Nullable<float> TargetAngle
        {
            get { return angle; }
            set
            {
                if (value == null)
                {
                    angle = null;
                }
                else
                {
                    if (value != angle)
                    {
                        angle = value;
                    }
                    // Wraps by one turn only: -30 becomes 330 and 360 becomes 0, but -400 stays
                    // -40.
                    if (angle.Value < 0)
                        angle = angle + 360f;
                    if (angle.Value >= 360)
                        angle = angle - 360f;
                }

            }
        }

        ZXEntity entity;  

        public int IDAction
        {
            get 
            {
                if (action == null)
                    return 0;
                else
                    return action.ID;
            }
            set 
            { 
                // Assigns the field directly rather than through SetCommand, so ActionPrepared is
                // left as it was.
                if(value==0)
                    action=null;
                else
                    action = GameMain.GetInstance().FindCommandById(value);
            }
        }



        bool actionPrepared = false;

        public ZXEntity GetEntity()
        {
            return entity;
        }
        public void SetEntity(ZXEntity value)
        {
            entity = value;
        }

        public bool ActionPrepared
        {
            get { return actionPrepared; } set { actionPrepared = value; }
        }


        public DXEntityRef<ZXEntity> TargetEntity;
        public ZXCommandTarget ActionTarget;

        public PointF? StandPosition { get; set; }
        public DXEntityRef<ZXEntity> SerialTargetEntityRef
        {
            get { return TargetEntity; }
            set { TargetEntity = value; }
        }
        public ZXCommandTarget SerialActionTarget
        {
            get { return ActionTarget; }
            set { ActionTarget = value; }
        }
        public PointF? TargetPosition { get; set; }

        public PointF? LastEnemyPosition { get; set; }

        public Point? CellActivity { get; set; }
        

        public int? NPathPoint { get; set; }
        public int LastSpecialAnimationTime{ get; set; }



        public override void Init()
        {
            base.Init();
        }

        protected override void OnReset()
        {
            LastSpecialAnimationTime = 0;
            action = null;
            angle = null;
            entity = null;
            StandPosition = null;
            TargetEntity.Entity = null;
            ActionTarget.Reset();
            TargetPosition = null;
            CellActivity = null;
            ActionPrepared = false;
            LastEnemyPosition = null;
            // The path index resets to 0, not null.
            NPathPoint = 0;
        }
    }
}

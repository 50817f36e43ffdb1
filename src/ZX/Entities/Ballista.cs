/*
 * A rotating attack tower that plays its firing animation by picking sprite frames according to
 * its facing angle. The first time any ballista is added to the scene, it builds a static table
 * under a shared lock, mapping each of 20 fixed angles (0, 18 and so on up to 342) to an equal
 * slice of the sprite's frames. OnUpdate starts an attack once the current command is
 * BallistaAttack and the rotation has reached its target. It then moves FactorAttackAnimation from
 * 0 to 1 and, when it reaches 1, issues Stop and resets. OnUpdateSceneObjectParallel switches
 * between the ready and not-ready sprites and, during an attack, shows the frame at that fraction
 * of the angle's slice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using ZX.Commands;
using ZX.Components;


namespace ZX.Entities
{
    internal sealed class Ballista : AttackTower
    {
        private DXProjectSprite spriteProject;
        private List<DXAtlasImageInfo> currentFramesInfo = new List<DXAtlasImageInfo>();
        private DXObject spriteObject;
        public Ballista()
        {   
        }
       
        
        /// <summary>
        /// Keys are angles in degrees that are multiples of 18; the table is shared by every
        /// instance and is filled once.
        /// </summary>
        public static Dictionary<int, List<DXAtlasImageInfo>> framesByAngle = null;
        /// <summary>
        /// Guards the one-time filling of framesByAngle.
        /// </summary>
        public static DXSimpleLock framesLock = new DXSimpleLock();
        
        private bool attacking;
        /// <summary>
        /// -1 while idle; during an attack it runs from 0 to 1 as the fraction of the animation
        /// played.
        /// </summary>
        private float factorAttackAnimation;

        public bool Attacking
        {
            get { return this.attacking; }
            set { this.attacking = value; }
        }

        public float FactorAttackAnimation
        {
            get { return this.factorAttackAnimation; }
            set { this.factorAttackAnimation = value; }
        }


        public override bool CanSetTargetPriority
        {
            get
            {
                return true;
            }
        }

        public override List<Type> DefaultComponents
        {
            get
            {
                List<Type> list = base.DefaultComponents;
                list.Add(typeof(CRotatingBuilding));
                return list;
            }
        }


        protected override void OnUpdateSceneObjectParallel()
        {
            base.OnUpdateSceneObjectParallel();
            SceneObject[ZXProjectConstants.MainObjectName_BallistaReady].Visible = this.Attacking;
            SceneObject[ZXProjectConstants.MainObjectName_BallistaNotReady].Visible = !this.Attacking;
            
            if (this.Attacking)
            {
                spriteObject.Animation.Clear();

                int directionIndex;

                // The list starts empty, so if no slice has been chosen yet the current target
                // angle is used; the truncated angle must equal one of the table keys or the
                // lookup throws.
                if (this.currentFramesInfo.Count == 0)
                {
                    int direction = (int)this.GetComponent<CRotatingBuilding>().TargetAngle;
                     
                    this.currentFramesInfo = framesByAngle[direction];
                }

                // Maps progress to a frame: with 10 frames, a factor of 0.55 gives index 5, and a
                // factor of 1 gives 10, which the modulo below wraps to 0.
                directionIndex = (int)(this.FactorAttackAnimation * (this.currentFramesInfo.Count));
                directionIndex = directionIndex % this.currentFramesInfo.Count;

                DXAtlasImageInfo info = this.currentFramesInfo[directionIndex];                

                spriteObject.ImageArea = info.ImageArea;
                spriteObject.ImageAreaFactor = info.ImageAreaFactor;
            }
                
        }
      
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            this.GetComponent<CRotatingBuilding>().UseFixedAngles = true;
            spriteObject = this.SceneObject[ZXProjectConstants.MainObjectName_BallistaReady];
            DXProjectClip clip = (this.SceneObject as DXObject_ProjectClip).CurrentClip;
            spriteProject = (clip.ObjectByName(ZXProjectConstants.MainObjectName_BallistaReady) as DXProjectObject_Sprite).Sprite;
            this.FactorAttackAnimation = -1.0f;

            // Double-checked: the outer test avoids the lock once the table exists, and the inner
            // test stops a second fill by a thread that was waiting on the lock.
            if (Ballista.framesByAngle == null)
            {
                Ballista.framesLock.Enter();
                if (Ballista.framesByAngle == null)
                {
                    Ballista.framesByAngle = new Dictionary<int, List<DXAtlasImageInfo>>();

                    // Splits the frames evenly over 20 angles; with 100 frames each angle gets 5,
                    // so angle 36 (i / 18 = 2) takes frames 10 to 14, and any remainder frames are
                    // never used.
                    int count = spriteProject.NFrames / 20;

                    for (int i = 0; i < 360; i += 18)
                    {
                        Ballista.framesByAngle.Add(i, spriteProject.Frames.GetRange((i / 18) * count, count));
                    }
                }
                Ballista.framesLock.Exit();
                
            }

        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // An attack starts only when the command is BallistaAttack, no attack is already
            // running and the rotation has finished turning.
            if (this.GetBehaviour().Behaviour.Data.GetCommand() is BallistaAttack && !this.Attacking && this.GetComponent<CRotatingBuilding>().TargetAngleReached)
            {
                this.Attacking = true;
                this.FactorAttackAnimation = 0;
                int targetAngle = (int)this.GetComponent<CRotatingBuilding>().TargetAngle;
                this.currentFramesInfo = framesByAngle[targetAngle];
            }

            if (this.Attacking)
            {
                // The step shrinks as TimeAction grows; with TimeAction 1000 each update adds
                // about 0.0333, so the animation completes after 30 updates.
                this.FactorAttackAnimation += 33.333332f / CurrentAttackCommand.GetDefaultParams().TimeAction;
                this.FactorAttackAnimation = DXMath.Limit(0, this.FactorAttackAnimation, 1);
                //*** Animation complete, stop
                if (this.FactorAttackAnimation >= 1)
                {   
                    // Replacing the command with Stop keeps the attack condition above from firing
                    // again until a new BallistaAttack is given.
                    this.GetBehaviour().Behaviour.Data.SetCommand(ZXCommand.FindFirstCommand<Stop>());
                    this.Attacking = false;
                    this.FactorAttackAnimation = -1;
                }
            }
        }
        
    }
}

/*
 * Shows messages as a stack of fading notices. EnqueueMessage puts a message on a concurrent
 * queue. ProcessQueue, which runs on each game update while this object's scene is current,
 * releases at most one message per 1000 game-time units. A released message goes to the top of the
 * list, starts above the top edge, fades in, holds for MessageDuration, fades out, and then leaves
 * the list. Each pass also slides every row down toward its stacked position.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZX.GUI
{
	internal sealed class OMessageQueue : DXVision.DXObject
	{
		public OMessageQueue()
		{
			this.messages = new List<DXVision.DXObject>();
			this.pendingMessages = new ConcurrentQueue<DXVision.DXObject>();
			
			this.MessageDuration = 8000;
			this.MessageMargin = 5f;
			
		}

		public int MessageDuration
		{
			get
			{
				return this.messageDuration;
			}
			set
			{
				this.messageDuration = value;
			}
		}

		public float MessageMargin
		{
			get
			{
				return this.messageMargin;
			}
			set
			{
				this.messageMargin = value;
			}
		}

		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();
			DXVision.DXGame.Current.EventOnUpdate += new Action(this.ProcessQueue);
		}

		protected override void OnSceneRemoved()
		{
			DXVision.DXGame.Current.EventOnUpdate -= new Action(this.ProcessQueue);
		}

		private void ProcessQueue()
		{
			// Nothing happens while another scene is current, so pending messages wait.
			if (base.Scene != DXVision.DXScene.Current)
			{
				return;
			}
			// lastMessageTime starts at 0, so the first message waits until game time passes 1000.
			if (DXVision.DXGame.Current.GameTimeInt - this.lastMessageTime > 1000 && this.pendingMessages.Count > 0)
			{
				DXVision.DXObject message;
				if (!this.pendingMessages.TryDequeue(out message))
				{
					return;
				}
				if (message == null)
				{
					return;
				}
				// Index 0 is the newest message, so each insert pushes the stacked targets of the
				// older rows down by this message's height plus margin.
				this.messages.Insert(0, message);
				message.Y = -(message.Height + this.MessageMargin);
				// The sound and AddObject run at the start of the next frame, while the list
				// insert and the animation setup happen now.
				DXVision.DXGame.Current.InvokeOnStartFrame(delegate
				{
					SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Interface, Strings2.LogMessages.MessageSound(), false);
					this.AddObject(message);
				});
				message.Animation = new DXVision.DXAnimation();
				message.Opacity = 0f;
				DXVision.DXClip clip = message.Animation.NewClip(false, true);
				
				// The timeline is a 50-unit fade in, a hold of MessageDuration, and then a
				// 200-unit fade out.
				clip.NewTransition(50).RangeOpacity = new DXVision.DXRange<float?> (0f, 1);
				clip.NewTransition(this.MessageDuration);
				clip.NewTransition(200).RangeOpacity = new DXVision.DXRange<float?>(1, 0f);
				DXVision.DXAnimation animation = message.Animation;
				animation.OnFinished += new DXVision.DXAnimation.Delegate_OnAnimationFinished(delegate (DXVision.DXAnimation a)
				{
					this.messages.Remove(message);
				});
				this.lastMessageTime = DXVision.DXGame.Current.GameTimeInt;
			}
			// targetY is the target y for each row: the total of the heights and margins above it. A
			// row above its target moves down 2 units per 60 fps frame, scaled by the frame factor
			// and ScreenVirtualUnit.
			float targetY = 0f;
			DXVision.DXObject row;
			for (int i = 0; i < this.messages.Count; i = i + 1)
			{
				row = null;
				try
				{
					row = this.messages[i];
					if (row == null)
					{
						continue;
					}
				}
				catch (Exception) when (!DXVision.DXGame.IsDebuggerAttached)
				{
					continue;
				}
				// Rows only move downward. Two rows of height 20 with a margin of 5 have targets
				// of 0 and 25.
				if (row.Y < targetY)
				{
					row.Y += 2f * (float)(DXVision.DXScene.Current.Factor60FPS * DXVision.DXScene.ScreenVirtualUnit);
				}
				targetY += row.Height + this.MessageMargin;
			}
		}

		/// <summary>
		/// This runs the same pass as the update event, including the current-scene check.
		/// </summary>
		public void Update()
		{
			this.ProcessQueue();
		}

		public void EnqueueMessage(DXVision.DXObject message)
		{
			if (message == null)
			{
				return;
			}
			this.pendingMessages.Enqueue(message);
		}

		protected override void OnRender()
		{
			base.OnRender();
		}

		public ulong guid = DXVision.DXGuid.New();

		public List<DXVision.DXObject> messages;

		public ConcurrentQueue<DXVision.DXObject> pendingMessages;

		private int messageDuration;

		private float messageMargin;

		private int lastMessageTime;
	}
}

/*
 * Female hero variant: Male reports false and the portrait comes from a fixed gallery image, while
 * scene addition only defers to Hero.
 */
using System;
using DXVision;
using ZX;
using ZX.Entities;
using ZX.Commands;
using ZX.Behaviours;
using ZX.GameSystems;
using ZX.Components;


namespace ZX.Entities
{
    internal sealed class FemaleHero : Hero
    {

        public FemaleHero(): base()
        {
        }


        public override Boolean Male { get => false; }

        public override DXProjectImage GetPortraitImage() => ImageCatalog.ImageGroupTwo.ResolveGalleryImage04();

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
        }


    }
}

/*
 * Male hero variant: Male reports true, as Hero already does, and the portrait comes from its own
 * fixed gallery image, while scene addition only defers to Hero.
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
    internal sealed class MaleHero : Hero
    {

        public MaleHero(): base()
        {
        }


        public override Boolean Male { get => true; }

        public override DXProjectImage GetPortraitImage() => ImageCatalog.ImageGroupTwo.ResolveGalleryImage02();

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
        }


    }
}

public static partial class ImageCatalog {
    public static partial class CoreImages {
        public static DXVision.DXProjectImage CoreGallery00() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2903346160982682175ul);
        }
        public static DXVision.DXImage CoreImage01() {
            return DXVision.DXProject.Current.ImageFromID(5990481177424447641ul);
        }
        public static ulong CoreImageId01() {
            return 5990481177424447641ul;
        }
        public static DXVision.DXProjectImage CoreGallery01() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5990481177424447641ul);
        }
        public static DXVision.DXImage CoreImage02() {
            return DXVision.DXProject.Current.ImageFromID(3506302801276143662ul);
        }
        public static ulong CoreImageId02() {
            return 3506302801276143662ul;
        }
        public static DXVision.DXProjectImage CoreGallery02() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3506302801276143662ul);
        }
        public static DXVision.DXImage CoreImage03() {
            return DXVision.DXProject.Current.ImageFromID(146438087391080136ul);
        }
        public static ulong CoreImageId03() {
            return 146438087391080136ul;
        }
        public static DXVision.DXProjectImage CoreGallery03() {
            return DXVision.DXProject.Current.ImageGalleryFromID(146438087391080136ul);
        }
        public static DXVision.DXImage CoreImage04() {
            return DXVision.DXProject.Current.ImageFromID(8375188181918885378ul);
        }
        public static ulong CoreImageId04() {
            return 8375188181918885378ul;
        }
        public static DXVision.DXProjectImage CoreGallery04() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8375188181918885378ul);
        }
        public static DXVision.DXImage CoreImage05() {
            return DXVision.DXProject.Current.ImageFromID(6375272824240952408ul);
        }
        public static ulong CoreImageId05() {
            return 6375272824240952408ul;
        }
        public static DXVision.DXProjectImage CoreGallery05() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6375272824240952408ul);
        }
        public static DXVision.DXImage CoreImage06() {
            return DXVision.DXProject.Current.ImageFromID(7651589148074670957ul);
        }
        public static ulong CoreImageId06() {
            return 7651589148074670957ul;
        }
        public static DXVision.DXProjectImage CoreGallery06() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7651589148074670957ul);
        }
        public static DXVision.DXImage CoreImage07() {
            return DXVision.DXProject.Current.ImageFromID(8206978833053630886ul);
        }
        public static ulong CoreImageId07() {
            return 8206978833053630886ul;
        }
        public static DXVision.DXProjectImage CoreGallery07() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8206978833053630886ul);
        }
        public static DXVision.DXImage CoreImage08() {
            return DXVision.DXProject.Current.ImageFromID(797890227570147021ul);
        }
        public static ulong CoreImageId08() {
            return 797890227570147021ul;
        }
        public static DXVision.DXProjectImage CoreGallery08() {
            return DXVision.DXProject.Current.ImageGalleryFromID(797890227570147021ul);
        }
        public static DXVision.DXImage CoreImage09() {
            return DXVision.DXProject.Current.ImageFromID(4452344666121045373ul);
        }
        public static ulong CoreImageId09() {
            return 4452344666121045373ul;
        }
        public static DXVision.DXProjectImage CoreGallery09() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4452344666121045373ul);
        }
        public static DXVision.DXImage CoreImage10() {
            return DXVision.DXProject.Current.ImageFromID(627205148027433916ul);
        }
        public static ulong CoreImageId10() {
            return 627205148027433916ul;
        }
        public static DXVision.DXProjectImage CoreGallery10() {
            return DXVision.DXProject.Current.ImageGalleryFromID(627205148027433916ul);
        }
        public static DXVision.DXImage CoreImage11() {
            return DXVision.DXProject.Current.ImageFromID(4137186532054565407ul);
        }
        public static ulong CoreImageId11() {
            return 4137186532054565407ul;
        }
        public static DXVision.DXProjectImage CoreGallery11() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4137186532054565407ul);
        }
        public static DXVision.DXImage CoreImage12() {
            return DXVision.DXProject.Current.ImageFromID(5203731455655407161ul);
        }
        public static ulong CoreImageId12() {
            return 5203731455655407161ul;
        }
        public static DXVision.DXProjectImage CoreGallery12() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5203731455655407161ul);
        }
        public static DXVision.DXImage CoreImage13() {
            return DXVision.DXProject.Current.ImageFromID(9185513332439055711ul);
        }
        public static ulong CoreImageId13() {
            return 9185513332439055711ul;
        }
        public static DXVision.DXProjectImage CoreGallery13() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9185513332439055711ul);
        }
        public static DXVision.DXImage CoreImage14() {
            return DXVision.DXProject.Current.ImageFromID(7079416255017183310ul);
        }
        public static ulong CoreImageId14() {
            return 7079416255017183310ul;
        }
        public static DXVision.DXProjectImage CoreGallery14() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7079416255017183310ul);
        }
        public static DXVision.DXImage CoreImage15() {
            return DXVision.DXProject.Current.ImageFromID(4207521153420810800ul);
        }
        public static ulong CoreImageId15() {
            return 4207521153420810800ul;
        }
        public static DXVision.DXProjectImage CoreGallery15() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4207521153420810800ul);
        }
        public static DXVision.DXImage CoreImage16() {
            return DXVision.DXProject.Current.ImageFromID(7703291546957547559ul);
        }
        public static ulong CoreImageId16() {
            return 7703291546957547559ul;
        }
        public static DXVision.DXProjectImage CoreGallery16() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7703291546957547559ul);
        }
        public static DXVision.DXImage CoreImage17() {
            return DXVision.DXProject.Current.ImageFromID(4858156685596542454ul);
        }
        public static ulong CoreImageId17() {
            return 4858156685596542454ul;
        }
        public static DXVision.DXProjectImage CoreGallery17() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4858156685596542454ul);
        }
        public static DXVision.DXImage CoreImage18() {
            return DXVision.DXProject.Current.ImageFromID(4437627075374828063ul);
        }
        public static ulong CoreImageId18() {
            return 4437627075374828063ul;
        }
        public static DXVision.DXProjectImage CoreGallery18() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4437627075374828063ul);
        }
        public static DXVision.DXImage CoreImage19() {
            return DXVision.DXProject.Current.ImageFromID(9095111798802153894ul);
        }
        public static ulong CoreImageId19() {
            return 9095111798802153894ul;
        }
        public static DXVision.DXProjectImage CoreGallery19() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9095111798802153894ul);
        }
        public static DXVision.DXImage CoreImage20() {
            return DXVision.DXProject.Current.ImageFromID(5166720928529889854ul);
        }
        public static ulong CoreImageId20() {
            return 5166720928529889854ul;
        }
        public static DXVision.DXProjectImage CoreGallery20() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5166720928529889854ul);
        }
        public static DXVision.DXImage CoreImage21() {
            return DXVision.DXProject.Current.ImageFromID(4337507247598198815ul);
        }
        public static ulong CoreImageId21() {
            return 4337507247598198815ul;
        }
        public static DXVision.DXProjectImage CoreGallery21() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4337507247598198815ul);
        }
        public static DXVision.DXImage CoreImage22() {
            return DXVision.DXProject.Current.ImageFromID(2883083212698688622ul);
        }
        public static ulong CoreImageId22() {
            return 2883083212698688622ul;
        }
        public static DXVision.DXProjectImage CoreGallery22() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2883083212698688622ul);
        }
        public static DXVision.DXImage CoreImage23() {
            return DXVision.DXProject.Current.ImageFromID(535745811154416759ul);
        }
        public static ulong CoreImageId23() {
            return 535745811154416759ul;
        }
        public static DXVision.DXProjectImage CoreGallery23() {
            return DXVision.DXProject.Current.ImageGalleryFromID(535745811154416759ul);
        }
        public static DXVision.DXImage CoreImage24() {
            return DXVision.DXProject.Current.ImageFromID(1578462367852588556ul);
        }
        public static ulong CoreImageId24() {
            return 1578462367852588556ul;
        }
        public static DXVision.DXProjectImage CoreGallery24() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1578462367852588556ul);
        }
    }
    public static class ExtendedImages {
        public static DXVision.DXImage ExtendedImage01() {
            return DXVision.DXProject.Current.ImageFromID(877080487390770284ul);
        }
        public static ulong ExtendedImageId01() {
            return 877080487390770284ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery01() {
            return DXVision.DXProject.Current.ImageGalleryFromID(877080487390770284ul);
        }
        public static DXVision.DXImage ExtendedImage02() {
            return DXVision.DXProject.Current.ImageFromID(950386167214839693ul);
        }
        public static ulong ExtendedImageId02() {
            return 950386167214839693ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery02() {
            return DXVision.DXProject.Current.ImageGalleryFromID(950386167214839693ul);
        }
        public static DXVision.DXImage ExtendedImage03() {
            return DXVision.DXProject.Current.ImageFromID(6070310566400827756ul);
        }
        public static ulong ExtendedImageId03() {
            return 6070310566400827756ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery03() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6070310566400827756ul);
        }
        public static DXVision.DXImage ExtendedImage04() {
            return DXVision.DXProject.Current.ImageFromID(3088963725527007476ul);
        }
        public static ulong ExtendedImageId04() {
            return 3088963725527007476ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery04() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3088963725527007476ul);
        }
        public static DXVision.DXImage ExtendedImage05() {
            return DXVision.DXProject.Current.ImageFromID(3306836063595094856ul);
        }
        public static ulong ExtendedImageId05() {
            return 3306836063595094856ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery05() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3306836063595094856ul);
        }
        public static DXVision.DXImage ExtendedImage06() {
            return DXVision.DXProject.Current.ImageFromID(639499779736547945ul);
        }
        public static ulong ExtendedImageId06() {
            return 639499779736547945ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery06() {
            return DXVision.DXProject.Current.ImageGalleryFromID(639499779736547945ul);
        }
        public static DXVision.DXImage ExtendedImage07() {
            return DXVision.DXProject.Current.ImageFromID(4295971833109567331ul);
        }
        public static ulong ExtendedImageId07() {
            return 4295971833109567331ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery07() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4295971833109567331ul);
        }
        public static DXVision.DXImage ExtendedImage08() {
            return DXVision.DXProject.Current.ImageFromID(4757245406493264526ul);
        }
        public static ulong ExtendedImageId08() {
            return 4757245406493264526ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery08() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4757245406493264526ul);
        }
        public static DXVision.DXImage ExtendedImage09() {
            return DXVision.DXProject.Current.ImageFromID(11731268269441053359ul);
        }
        public static ulong ExtendedImageId09() {
            return 11731268269441053359ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery09() {
            return DXVision.DXProject.Current.ImageGalleryFromID(11731268269441053359ul);
        }
        public static DXVision.DXImage ExtendedImage10() {
            return DXVision.DXProject.Current.ImageFromID(6742605043108649850ul);
        }
        public static ulong ExtendedImageId10() {
            return 6742605043108649850ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery10() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6742605043108649850ul);
        }
        public static DXVision.DXImage ExtendedImage11() {
            return DXVision.DXProject.Current.ImageFromID(7010882394481311120ul);
        }
        public static ulong ExtendedImageId11() {
            return 7010882394481311120ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery11() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7010882394481311120ul);
        }
        public static DXVision.DXImage ExtendedImage12() {
            return DXVision.DXProject.Current.ImageFromID(10456981250965840344ul);
        }
        public static ulong ExtendedImageId12() {
            return 10456981250965840344ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery12() {
            return DXVision.DXProject.Current.ImageGalleryFromID(10456981250965840344ul);
        }
        public static DXVision.DXImage ExtendedImage13() {
            return DXVision.DXProject.Current.ImageFromID(13067274563797565738ul);
        }
        public static ulong ExtendedImageId13() {
            return 13067274563797565738ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery13() {
            return DXVision.DXProject.Current.ImageGalleryFromID(13067274563797565738ul);
        }
        public static DXVision.DXImage ExtendedImage14() {
            return DXVision.DXProject.Current.ImageFromID(4769239658463783109ul);
        }
        public static ulong ExtendedImageId14() {
            return 4769239658463783109ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery14() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4769239658463783109ul);
        }
        public static DXVision.DXImage ExtendedImage15() {
            return DXVision.DXProject.Current.ImageFromID(12766981805165104883ul);
        }
        public static ulong ExtendedImageId15() {
            return 12766981805165104883ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery15() {
            return DXVision.DXProject.Current.ImageGalleryFromID(12766981805165104883ul);
        }
        public static DXVision.DXImage ExtendedImage16() {
            return DXVision.DXProject.Current.ImageFromID(9379488850584737978ul);
        }
        public static ulong ExtendedImageId16() {
            return 9379488850584737978ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery16() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9379488850584737978ul);
        }
        public static DXVision.DXImage ExtendedImage17() {
            return DXVision.DXProject.Current.ImageFromID(163623617533786408ul);
        }
        public static ulong ExtendedImageId17() {
            return 163623617533786408ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery17() {
            return DXVision.DXProject.Current.ImageGalleryFromID(163623617533786408ul);
        }
        public static DXVision.DXImage ExtendedImage18() {
            return DXVision.DXProject.Current.ImageFromID(9276472364492537741ul);
        }
        public static ulong ExtendedImageId18() {
            return 9276472364492537741ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery18() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9276472364492537741ul);
        }
        public static DXVision.DXImage ExtendedImage19() {
            return DXVision.DXProject.Current.ImageFromID(2034214284771203258ul);
        }
        public static ulong ExtendedImageId19() {
            return 2034214284771203258ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery19() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2034214284771203258ul);
        }
        public static DXVision.DXImage ExtendedImage20() {
            return DXVision.DXProject.Current.ImageFromID(7610914682901159771ul);
        }
        public static ulong ExtendedImageId20() {
            return 7610914682901159771ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery20() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7610914682901159771ul);
        }
        public static DXVision.DXImage ExtendedImage21() {
            return DXVision.DXProject.Current.ImageFromID(7797443180094605931ul);
        }
        public static ulong ExtendedImageId21() {
            return 7797443180094605931ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery21() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7797443180094605931ul);
        }
        public static DXVision.DXImage ExtendedImage22() {
            return DXVision.DXProject.Current.ImageFromID(3003377851386751588ul);
        }
        public static ulong ExtendedImageId22() {
            return 3003377851386751588ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery22() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3003377851386751588ul);
        }
        public static DXVision.DXImage ExtendedImage23() {
            return DXVision.DXProject.Current.ImageFromID(5529311156056743081ul);
        }
        public static ulong ExtendedImageId23() {
            return 5529311156056743081ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery23() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5529311156056743081ul);
        }
        public static DXVision.DXImage ExtendedImage24() {
            return DXVision.DXProject.Current.ImageFromID(7467887135241198308ul);
        }
        public static ulong ExtendedImageId24() {
            return 7467887135241198308ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery24() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7467887135241198308ul);
        }
        public static DXVision.DXImage ExtendedImage25() {
            return DXVision.DXProject.Current.ImageFromID(773627008540113824ul);
        }
        public static ulong ExtendedImageId25() {
            return 773627008540113824ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery25() {
            return DXVision.DXProject.Current.ImageGalleryFromID(773627008540113824ul);
        }
        public static DXVision.DXImage ExtendedImage26() {
            return DXVision.DXProject.Current.ImageFromID(4737277288054349720ul);
        }
        public static ulong ExtendedImageId26() {
            return 4737277288054349720ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery26() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4737277288054349720ul);
        }
        public static DXVision.DXImage ExtendedImage27() {
            return DXVision.DXProject.Current.ImageFromID(3037141116724403958ul);
        }
        public static ulong ExtendedImageId27() {
            return 3037141116724403958ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery27() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3037141116724403958ul);
        }
        public static DXVision.DXImage ExtendedImage28() {
            return DXVision.DXProject.Current.ImageFromID(2573586825915622152ul);
        }
        public static ulong ExtendedImageId28() {
            return 2573586825915622152ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery28() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2573586825915622152ul);
        }
        public static DXVision.DXImage ExtendedImage29() {
            return DXVision.DXProject.Current.ImageFromID(17511191572696917212ul);
        }
        public static ulong ExtendedImageId29() {
            return 17511191572696917212ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery29() {
            return DXVision.DXProject.Current.ImageGalleryFromID(17511191572696917212ul);
        }
        public static DXVision.DXImage ExtendedImage30() {
            return DXVision.DXProject.Current.ImageFromID(15503730946237799629ul);
        }
        public static ulong ExtendedImageId30() {
            return 15503730946237799629ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery30() {
            return DXVision.DXProject.Current.ImageGalleryFromID(15503730946237799629ul);
        }
        public static DXVision.DXImage ExtendedImage31() {
            return DXVision.DXProject.Current.ImageFromID(10181950078021524818ul);
        }
        public static ulong ExtendedImageId31() {
            return 10181950078021524818ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery31() {
            return DXVision.DXProject.Current.ImageGalleryFromID(10181950078021524818ul);
        }
        public static DXVision.DXImage ExtendedImage32() {
            return DXVision.DXProject.Current.ImageFromID(6538817542222507048ul);
        }
        public static ulong ExtendedImageId32() {
            return 6538817542222507048ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery32() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6538817542222507048ul);
        }
        public static DXVision.DXImage ExtendedImage33() {
            return DXVision.DXProject.Current.ImageFromID(14206627282913298624ul);
        }
        public static ulong ExtendedImageId33() {
            return 14206627282913298624ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery33() {
            return DXVision.DXProject.Current.ImageGalleryFromID(14206627282913298624ul);
        }
        public static DXVision.DXImage ExtendedImage34() {
            return DXVision.DXProject.Current.ImageFromID(4769356971437331006ul);
        }
        public static ulong ExtendedImageId34() {
            return 4769356971437331006ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery34() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4769356971437331006ul);
        }
        public static DXVision.DXImage ExtendedImage35() {
            return DXVision.DXProject.Current.ImageFromID(6557075843554863226ul);
        }
        public static ulong ExtendedImageId35() {
            return 6557075843554863226ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery35() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6557075843554863226ul);
        }
        public static DXVision.DXImage ExtendedImage36() {
            return DXVision.DXProject.Current.ImageFromID(1161236970055740502ul);
        }
        public static ulong ExtendedImageId36() {
            return 1161236970055740502ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery36() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1161236970055740502ul);
        }
        public static DXVision.DXImage ExtendedImage37() {
            return DXVision.DXProject.Current.ImageFromID(5617458234381167546ul);
        }
        public static ulong ExtendedImageId37() {
            return 5617458234381167546ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery37() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5617458234381167546ul);
        }
        public static DXVision.DXImage ExtendedImage38() {
            return DXVision.DXProject.Current.ImageFromID(2978515806543820032ul);
        }
        public static ulong ExtendedImageId38() {
            return 2978515806543820032ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery38() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2978515806543820032ul);
        }
        public static DXVision.DXImage ExtendedImage39() {
            return DXVision.DXProject.Current.ImageFromID(9941967941613698097ul);
        }
        public static ulong ExtendedImageId39() {
            return 9941967941613698097ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery39() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9941967941613698097ul);
        }
        public static DXVision.DXImage ExtendedImage40() {
            return DXVision.DXProject.Current.ImageFromID(3469090278364545562ul);
        }
        public static ulong ExtendedImageId40() {
            return 3469090278364545562ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery40() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3469090278364545562ul);
        }
        public static DXVision.DXImage ExtendedImage41() {
            return DXVision.DXProject.Current.ImageFromID(1223283051625665385ul);
        }
        public static ulong ExtendedImageId41() {
            return 1223283051625665385ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery41() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1223283051625665385ul);
        }
        public static DXVision.DXImage ExtendedImage42() {
            return DXVision.DXProject.Current.ImageFromID(1546855717289850668ul);
        }
        public static ulong ExtendedImageId42() {
            return 1546855717289850668ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery42() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1546855717289850668ul);
        }
        public static DXVision.DXImage ExtendedImage43() {
            return DXVision.DXProject.Current.ImageFromID(596607144229184638ul);
        }
        public static ulong ExtendedImageId43() {
            return 596607144229184638ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery43() {
            return DXVision.DXProject.Current.ImageGalleryFromID(596607144229184638ul);
        }
        public static DXVision.DXImage ExtendedImage44() {
            return DXVision.DXProject.Current.ImageFromID(9119720295250603057ul);
        }
        public static ulong ExtendedImageId44() {
            return 9119720295250603057ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery44() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9119720295250603057ul);
        }
        public static DXVision.DXImage ExtendedImage45() {
            return DXVision.DXProject.Current.ImageFromID(91399246480296787ul);
        }
        public static ulong ExtendedImageId45() {
            return 91399246480296787ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery45() {
            return DXVision.DXProject.Current.ImageGalleryFromID(91399246480296787ul);
        }
        public static DXVision.DXImage ExtendedImage46() {
            return DXVision.DXProject.Current.ImageFromID(3743515138010125762ul);
        }
        public static ulong ExtendedImageId46() {
            return 3743515138010125762ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery46() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3743515138010125762ul);
        }
        public static DXVision.DXImage ExtendedImage47() {
            return DXVision.DXProject.Current.ImageFromID(2352531148267300673ul);
        }
        public static ulong ExtendedImageId47() {
            return 2352531148267300673ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery47() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2352531148267300673ul);
        }
        public static DXVision.DXImage ExtendedImage48() {
            return DXVision.DXProject.Current.ImageFromID(3673870191553646467ul);
        }
        public static ulong ExtendedImageId48() {
            return 3673870191553646467ul;
        }
        public static DXVision.DXProjectImage ExtendedGallery48() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3673870191553646467ul);
        }
    }
    public static class AltImages {
        public static DXVision.DXImage AltImage01() {
            return DXVision.DXProject.Current.ImageFromID(7084421772977041195ul);
        }
        public static ulong AltImageId01() {
            return 7084421772977041195ul;
        }
        public static DXVision.DXProjectImage AltGallery01() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7084421772977041195ul);
        }
        public static DXVision.DXImage AltImage02() {
            return DXVision.DXProject.Current.ImageFromID(9287395744944227996ul);
        }
        public static ulong AltImageId02() {
            return 9287395744944227996ul;
        }
        public static DXVision.DXProjectImage AltGallery02() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9287395744944227996ul);
        }
        public static DXVision.DXImage AltImage03() {
            return DXVision.DXProject.Current.ImageFromID(17933502920911695294ul);
        }
        public static ulong AltImageId03() {
            return 17933502920911695294ul;
        }
        public static DXVision.DXProjectImage AltGallery03() {
            return DXVision.DXProject.Current.ImageGalleryFromID(17933502920911695294ul);
        }
        public static DXVision.DXImage AltImage04() {
            return DXVision.DXProject.Current.ImageFromID(11682606798022527638ul);
        }
        public static ulong AltImageId04() {
            return 11682606798022527638ul;
        }
        public static DXVision.DXProjectImage AltGallery04() {
            return DXVision.DXProject.Current.ImageGalleryFromID(11682606798022527638ul);
        }
        public static DXVision.DXImage AltImage05() {
            return DXVision.DXProject.Current.ImageFromID(14142786785338577860ul);
        }
        public static ulong AltImageId05() {
            return 14142786785338577860ul;
        }
        public static DXVision.DXProjectImage AltGallery05() {
            return DXVision.DXProject.Current.ImageGalleryFromID(14142786785338577860ul);
        }
        public static DXVision.DXImage AltImage06() {
            return DXVision.DXProject.Current.ImageFromID(12844325627185639661ul);
        }
        public static ulong AltImageId06() {
            return 12844325627185639661ul;
        }
        public static DXVision.DXProjectImage AltGallery06() {
            return DXVision.DXProject.Current.ImageGalleryFromID(12844325627185639661ul);
        }
        public static DXVision.DXImage AltImage07() {
            return DXVision.DXProject.Current.ImageFromID(3830578870633849941ul);
        }
        public static ulong AltImageId07() {
            return 3830578870633849941ul;
        }
        public static DXVision.DXProjectImage AltGallery07() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3830578870633849941ul);
        }
        public static DXVision.DXImage AltImage08() {
            return DXVision.DXProject.Current.ImageFromID(6590285553212848986ul);
        }
        public static ulong AltImageId08() {
            return 6590285553212848986ul;
        }
        public static DXVision.DXProjectImage AltGallery08() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6590285553212848986ul);
        }
        public static DXVision.DXImage AltImage09() {
            return DXVision.DXProject.Current.ImageFromID(12593977567164919856ul);
        }
        public static ulong AltImageId09() {
            return 12593977567164919856ul;
        }
        public static DXVision.DXProjectImage AltGallery09() {
            return DXVision.DXProject.Current.ImageGalleryFromID(12593977567164919856ul);
        }
        public static DXVision.DXImage AltImage10() {
            return DXVision.DXProject.Current.ImageFromID(11073464482856743876ul);
        }
        public static ulong AltImageId10() {
            return 11073464482856743876ul;
        }
        public static DXVision.DXProjectImage AltGallery10() {
            return DXVision.DXProject.Current.ImageGalleryFromID(11073464482856743876ul);
        }
    }
    public static partial class ImageLookup2 {
        public static DXVision.DXImage ThemeImage01() {
            return DXVision.DXProject.Current.ImageFromID(5646916834011117746ul);
        }
        public static ulong ThemeImageId01() {
            return 5646916834011117746ul;
        }
        public static DXVision.DXProjectImage ThemeGallery01() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5646916834011117746ul);
        }
        public static DXVision.DXImage ThemeImage02() {
            return DXVision.DXProject.Current.ImageFromID(5117091335467933905ul);
        }
        public static ulong ThemeImageId02() {
            return 5117091335467933905ul;
        }
        public static DXVision.DXProjectImage ThemeGallery02() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5117091335467933905ul);
        }
        public static DXVision.DXImage ThemeImage03() {
            return DXVision.DXProject.Current.ImageFromID(7658013083409229373ul);
        }
        public static ulong ThemeImageId03() {
            return 7658013083409229373ul;
        }
        public static DXVision.DXProjectImage ThemeGallery03() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7658013083409229373ul);
        }
        public static DXVision.DXImage ThemeImage04() {
            return DXVision.DXProject.Current.ImageFromID(2489407550100680249ul);
        }
        public static ulong ThemeImageId04() {
            return 2489407550100680249ul;
        }
        public static DXVision.DXProjectImage ThemeGallery04() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2489407550100680249ul);
        }
        public static DXVision.DXImage ThemeImage05() {
            return DXVision.DXProject.Current.ImageFromID(6999268921735545892ul);
        }
        public static ulong ThemeImageId05() {
            return 6999268921735545892ul;
        }
        public static DXVision.DXProjectImage ThemeGallery05() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6999268921735545892ul);
        }
        public static DXVision.DXImage ThemeImage06() {
            return DXVision.DXProject.Current.ImageFromID(6658634031440321762ul);
        }
        public static ulong ThemeImageId06() {
            return 6658634031440321762ul;
        }
        public static DXVision.DXProjectImage ThemeGallery06() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6658634031440321762ul);
        }
        public static DXVision.DXImage ThemeImage07() {
            return DXVision.DXProject.Current.ImageFromID(7309370134737943047ul);
        }
        public static ulong ThemeImageId07() {
            return 7309370134737943047ul;
        }
        public static DXVision.DXProjectImage ThemeGallery07() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7309370134737943047ul);
        }
        public static DXVision.DXImage ThemeImage08() {
            return DXVision.DXProject.Current.ImageFromID(4388142424794839024ul);
        }
        public static ulong ThemeImageId08() {
            return 4388142424794839024ul;
        }
        public static DXVision.DXProjectImage ThemeGallery08() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4388142424794839024ul);
        }
        public static DXVision.DXImage ThemeImage09() {
            return DXVision.DXProject.Current.ImageFromID(6890769836438299154ul);
        }
        public static ulong ThemeImageId09() {
            return 6890769836438299154ul;
        }
        public static DXVision.DXProjectImage ThemeGallery09() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6890769836438299154ul);
        }
        public static DXVision.DXImage ThemeImage10() {
            return DXVision.DXProject.Current.ImageFromID(7838776660185465250ul);
        }
        public static ulong ThemeImageId10() {
            return 7838776660185465250ul;
        }
        public static DXVision.DXProjectImage ThemeGallery10() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7838776660185465250ul);
        }
        public static DXVision.DXImage ThemeImage11() {
            return DXVision.DXProject.Current.ImageFromID(3109320378586476613ul);
        }
    }
}

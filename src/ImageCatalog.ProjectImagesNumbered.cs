using DXVision;


public static partial class ImageCatalog
{

    public static partial class ProjectImages
    {

        public static DXProjectImage ImageGallery00()
        {

            return DXProject.Current.ImageGalleryFromID(4777890143406282681);
        }


        public static DXImage Image01()
        {
            return DXProject.Current.ImageFromID(4451043759101780461);
        }

        public static ulong ImageId01()
        {
            return 4451043759101780461;
        }

        public static DXProjectImage ImageGallery01()
        {

            return DXProject.Current.ImageGalleryFromID(4451043759101780461);
        }


        public static DXImage Image02()
        {
            return DXProject.Current.ImageFromID(4830194246072259838);
        }

        public static ulong ImageId02()
        {
            return 4830194246072259838;
        }

        public static DXProjectImage ImageGallery02()
        {

            return DXProject.Current.ImageGalleryFromID(4830194246072259838);
        }


        public static DXImage Image03()
        {
            return DXProject.Current.ImageFromID(6493221578362991618);
        }

        public static ulong ImageId03()
        {
            return 6493221578362991618;
        }

        public static DXProjectImage ImageGallery03()
        {

            return DXProject.Current.ImageGalleryFromID(6493221578362991618);
        }


        public static DXImage Image04()
        {
            return DXProject.Current.ImageFromID(7285599835552010321);
        }

        public static ulong ImageId04()
        {
            return 7285599835552010321;
        }

        public static DXProjectImage ImageGallery04()
        {

            return DXProject.Current.ImageGalleryFromID(7285599835552010321);
        }


        public static DXImage Image05()
        {
            return DXProject.Current.ImageFromID(4003460875321842271);
        }

        public static ulong ImageId05()
        {
            return 4003460875321842271;
        }

        public static DXProjectImage ImageGallery05()
        {

            return DXProject.Current.ImageGalleryFromID(4003460875321842271);
        }


        public static DXImage Image06()
        {
            return DXProject.Current.ImageFromID(5020836037448406482);
        }

        public static ulong ImageId06()
        {
            return 5020836037448406482;
        }

        public static DXProjectImage ImageGallery06()
        {

            return DXProject.Current.ImageGalleryFromID(5020836037448406482);
        }


        public static DXImage Image07()
        {
            return DXProject.Current.ImageFromID(6591915683116300578);
        }

        public static ulong ImageId07()
        {
            return 6591915683116300578;
        }

        public static DXProjectImage ImageGallery07()
        {

            return DXProject.Current.ImageGalleryFromID(6591915683116300578);
        }


        public static DXImage Image08()
        {
            return DXProject.Current.ImageFromID(3815550416086125279);
        }

        public static ulong ImageId08()
        {
            return 3815550416086125279;
        }

        public static DXProjectImage ImageGallery08()
        {

            return DXProject.Current.ImageGalleryFromID(3815550416086125279);
        }


        public static DXImage Image09()
        {
            return DXProject.Current.ImageFromID(5414697349512751939);
        }

        public static ulong ImageId09()
        {
            return 5414697349512751939;
        }

        public static DXProjectImage ImageGallery09()
        {

            return DXProject.Current.ImageGalleryFromID(5414697349512751939);
        }


        public static DXImage Image102()
        {
            return DXProject.Current.ImageFromID(9130847202420939757);
        }

        public static ulong ImageId102()
        {
            return 9130847202420939757;
        }

        public static DXProjectImage ImageGallery102()
        {

            return DXProject.Current.ImageGalleryFromID(9130847202420939757);
        }


        public static DXImage Image112()
        {
            return DXProject.Current.ImageFromID(3356351080654126982);
        }

        public static ulong ImageId112()
        {
            return 3356351080654126982;
        }

        public static DXProjectImage ImageGallery112()
        {

            return DXProject.Current.ImageGalleryFromID(3356351080654126982);
        }


        public static DXImage Image122()
        {
            return DXProject.Current.ImageFromID(7544006869777309649);
        }

        public static ulong ImageId122()
        {
            return 7544006869777309649;
        }

        public static DXProjectImage ImageGallery122()
        {

            return DXProject.Current.ImageGalleryFromID(7544006869777309649);
        }


        public static DXImage Image132()
        {
            return DXProject.Current.ImageFromID(1568510237326844600);
        }

        public static ulong ImageId132()
        {
            return 1568510237326844600;
        }

        public static DXProjectImage ImageGallery132()
        {

            return DXProject.Current.ImageGalleryFromID(1568510237326844600);
        }


        public static DXImage Image142()
        {
            return DXProject.Current.ImageFromID(5600898961632338106);
        }

        public static ulong ImageId142()
        {
            return 5600898961632338106;
        }

        public static DXProjectImage ImageGallery142()
        {

            return DXProject.Current.ImageGalleryFromID(5600898961632338106);
        }


        public static DXImage Image152()
        {
            return DXProject.Current.ImageFromID(7759950171558644020);
        }

        public static ulong ImageId152()
        {
            return 7759950171558644020;
        }

        public static DXProjectImage ImageGallery152()
        {

            return DXProject.Current.ImageGalleryFromID(7759950171558644020);
        }


        public static DXImage Image162()
        {
            return DXProject.Current.ImageFromID(3672479754870364930);
        }

        public static ulong ImageId162()
        {
            return 3672479754870364930;
        }

        public static DXProjectImage ImageGallery162()
        {

            return DXProject.Current.ImageGalleryFromID(3672479754870364930);
        }


        public static DXImage Image172()
        {
            return DXProject.Current.ImageFromID(5449021603589297293);
        }

        public static ulong ImageId172()
        {
            return 5449021603589297293;
        }

        public static DXProjectImage ImageGallery172()
        {

            return DXProject.Current.ImageGalleryFromID(5449021603589297293);
        }


        public static DXImage Image182()
        {
            return DXProject.Current.ImageFromID(1868421872282165063);
        }

        public static ulong ImageId182()
        {
            return 1868421872282165063;
        }

        public static DXProjectImage ImageGallery18()
        {

            return DXProject.Current.ImageGalleryFromID(1868421872282165063);
        }


        public static DXImage Image19()
        {
            return DXProject.Current.ImageFromID(4932617714722201389);
        }

        public static ulong ImageId19()
        {
            return 4932617714722201389;
        }

        public static DXProjectImage ImageGallery19()
        {

            return DXProject.Current.ImageGalleryFromID(4932617714722201389);
        }


        public static DXImage Image20()
        {
            return DXProject.Current.ImageFromID(56259497717946498);
        }

        public static ulong ImageId20()
        {
            return 56259497717946498;
        }

        public static DXProjectImage ImageGallery20()
        {

            return DXProject.Current.ImageGalleryFromID(56259497717946498);
        }


        public static DXImage Image21()
        {
            return DXProject.Current.ImageFromID(6725223886673884512);
        }

        public static ulong ImageId21()
        {
            return 6725223886673884512;
        }

        public static DXProjectImage ImageGallery21()
        {

            return DXProject.Current.ImageGalleryFromID(6725223886673884512);
        }


        public static DXImage Image22()
        {
            return DXProject.Current.ImageFromID(457739215427349959);
        }

        public static ulong ImageId22()
        {
            return 457739215427349959;
        }

        public static DXProjectImage ImageGallery22()
        {

            return DXProject.Current.ImageGalleryFromID(457739215427349959);
        }


        public static DXImage Image23()
        {
            return DXProject.Current.ImageFromID(1355755390478270862);
        }

        public static ulong ImageId23()
        {
            return 1355755390478270862;
        }

        public static DXProjectImage ImageGallery23()
        {

            return DXProject.Current.ImageGalleryFromID(1355755390478270862);
        }


        public static DXImage Image24()
        {
            return DXProject.Current.ImageFromID(43914598876542247);
        }

        public static ulong ImageId24()
        {
            return 43914598876542247;
        }

        public static DXProjectImage ImageGallery24()
        {

            return DXProject.Current.ImageGalleryFromID(43914598876542247);
        }


        public static DXImage Image25()
        {
            return DXProject.Current.ImageFromID(1513971411586507998);
        }

        public static ulong ImageId25()
        {
            return 1513971411586507998;
        }

        public static DXProjectImage ImageGallery25()
        {

            return DXProject.Current.ImageGalleryFromID(1513971411586507998);
        }


        public static DXImage Image26()
        {
            return DXProject.Current.ImageFromID(2516591855344344961);
        }

        public static ulong ImageId26()
        {
            return 2516591855344344961;
        }

        public static DXProjectImage ImageGallery26()
        {

            return DXProject.Current.ImageGalleryFromID(2516591855344344961);
        }


        public static DXImage Image27()
        {
            return DXProject.Current.ImageFromID(6460104410732561463);
        }

        public static ulong ImageId27()
        {
            return 6460104410732561463;
        }

        public static DXProjectImage ImageGallery27()
        {

            return DXProject.Current.ImageGalleryFromID(6460104410732561463);
        }


        public static DXImage Image28()
        {
            return DXProject.Current.ImageFromID(7998807769157608217);
        }

        public static ulong ImageId28()
        {
            return 7998807769157608217;
        }

        public static DXProjectImage ImageGallery28()
        {

            return DXProject.Current.ImageGalleryFromID(7998807769157608217);
        }


        public static DXImage Image29()
        {
            return DXProject.Current.ImageFromID(9083906688096817676);
        }

        public static ulong ImageId29()
        {
            return 9083906688096817676;
        }

        public static DXProjectImage ImageGallery29()
        {

            return DXProject.Current.ImageGalleryFromID(9083906688096817676);
        }


        public static DXImage Image30()
        {
            return DXProject.Current.ImageFromID(677768329819948736);
        }

        public static ulong ImageId30()
        {
            return 677768329819948736;
        }

        public static DXProjectImage ImageGallery30()
        {

            return DXProject.Current.ImageGalleryFromID(677768329819948736);
        }


        public static DXImage Image31()
        {
            return DXProject.Current.ImageFromID(1038189540812447810);
        }

        public static ulong ImageId31()
        {
            return 1038189540812447810;
        }

        public static DXProjectImage ImageGallery31()
        {

            return DXProject.Current.ImageGalleryFromID(1038189540812447810);
        }


        public static DXImage Image32()
        {
            return DXProject.Current.ImageFromID(4701829926200584145);
        }

        public static ulong ImageId32()
        {
            return 4701829926200584145;
        }

        public static DXProjectImage ImageGallery32()
        {

            return DXProject.Current.ImageGalleryFromID(4701829926200584145);
        }


        public static DXImage Image33()
        {
            return DXProject.Current.ImageFromID(565144150289337106);
        }

        public static ulong ImageId33()
        {
            return 565144150289337106;
        }

        public static DXProjectImage ImageGallery33()
        {

            return DXProject.Current.ImageGalleryFromID(565144150289337106);
        }


        public static DXImage Image34()
        {
            return DXProject.Current.ImageFromID(6813380955876561077);
        }

        public static ulong ImageId34()
        {
            return 6813380955876561077;
        }

        public static DXProjectImage ImageGallery34()
        {

            return DXProject.Current.ImageGalleryFromID(6813380955876561077);
        }


        public static DXImage Image35()
        {
            return DXProject.Current.ImageFromID(8707942140064209865);
        }

        public static ulong ImageId35()
        {
            return 8707942140064209865;
        }

        public static DXProjectImage ImageGallery35()
        {

            return DXProject.Current.ImageGalleryFromID(8707942140064209865);
        }


        public static DXImage Image36()
        {
            return DXProject.Current.ImageFromID(5327431234147072606);
        }

        public static ulong ImageId36()
        {
            return 5327431234147072606;
        }

        public static DXProjectImage ImageGallery36()
        {

            return DXProject.Current.ImageGalleryFromID(5327431234147072606);
        }


        public static DXImage Image37()
        {
            return DXProject.Current.ImageFromID(1421146159856033883);
        }

        public static ulong ImageId37()
        {
            return 1421146159856033883;
        }

        public static DXProjectImage ImageGallery37()
        {

            return DXProject.Current.ImageGalleryFromID(1421146159856033883);
        }


        public static DXImage Image38()
        {
            return DXProject.Current.ImageFromID(9125689948138458843);
        }

        public static ulong ImageId38()
        {
            return 9125689948138458843;
        }

        public static DXProjectImage ImageGallery38()
        {

            return DXProject.Current.ImageGalleryFromID(9125689948138458843);
        }


        public static DXImage Image39()
        {
            return DXProject.Current.ImageFromID(847353150458286691);
        }

        public static ulong ImageId39()
        {
            return 847353150458286691;
        }

        public static DXProjectImage ImageGallery39()
        {

            return DXProject.Current.ImageGalleryFromID(847353150458286691);
        }


        public static DXImage Image40()
        {
            return DXProject.Current.ImageFromID(8186305854504799639);
        }

        public static ulong ImageId40()
        {
            return 8186305854504799639;
        }

        public static DXProjectImage ImageGallery40()
        {

            return DXProject.Current.ImageGalleryFromID(8186305854504799639);
        }


        public static DXImage Image41()
        {
            return DXProject.Current.ImageFromID(6070747446209333466);
        }

        public static ulong ImageId41()
        {
            return 6070747446209333466;
        }

        public static DXProjectImage ImageGallery41()
        {

            return DXProject.Current.ImageGalleryFromID(6070747446209333466);
        }


        public static DXImage Image42()
        {
            return DXProject.Current.ImageFromID(4555379332691814604);
        }

        public static ulong ImageId42()
        {
            return 4555379332691814604;
        }

        public static DXProjectImage ImageGallery42()
        {

            return DXProject.Current.ImageGalleryFromID(4555379332691814604);
        }


        public static DXImage Image43()
        {
            return DXProject.Current.ImageFromID(3195860749316890294);
        }

        public static ulong ImageId43()
        {
            return 3195860749316890294;
        }

        public static DXProjectImage ImageGallery43()
        {

            return DXProject.Current.ImageGalleryFromID(3195860749316890294);
        }


        public static DXImage Image44()
        {
            return DXProject.Current.ImageFromID(2484521333062757948);
        }

        public static ulong ImageId44()
        {
            return 2484521333062757948;
        }

        public static DXProjectImage ImageGallery44()
        {

            return DXProject.Current.ImageGalleryFromID(2484521333062757948);
        }


        public static DXImage Image45()
        {
            return DXProject.Current.ImageFromID(2641243950728838649);
        }

        public static ulong ImageId45()
        {
            return 2641243950728838649;
        }

        public static DXProjectImage ImageGallery45()
        {

            return DXProject.Current.ImageGalleryFromID(2641243950728838649);
        }


        public static DXImage Image46()
        {
            return DXProject.Current.ImageFromID(210448953437818446);
        }

        public static ulong ImageId46()
        {
            return 210448953437818446;
        }

        public static DXProjectImage ImageGallery46()
        {

            return DXProject.Current.ImageGalleryFromID(210448953437818446);
        }


        public static DXImage Image47()
        {
            return DXProject.Current.ImageFromID(4083084494728283614);
        }

        public static ulong ImageId47()
        {
            return 4083084494728283614;
        }

        public static DXProjectImage ImageGallery47()
        {

            return DXProject.Current.ImageGalleryFromID(4083084494728283614);
        }


        public static DXImage Image48()
        {
            return DXProject.Current.ImageFromID(8321500915116629524);
        }

        public static ulong ImageId48()
        {
            return 8321500915116629524;
        }

        public static DXProjectImage ImageGallery48()
        {

            return DXProject.Current.ImageGalleryFromID(8321500915116629524);
        }


        public static DXImage Image49()
        {
            return DXProject.Current.ImageFromID(4372469384390687459);
        }

        public static ulong ImageId49()
        {
            return 4372469384390687459;
        }

        public static DXProjectImage ImageGallery49()
        {

            return DXProject.Current.ImageGalleryFromID(4372469384390687459);
        }


        public static DXImage Image50()
        {
            return DXProject.Current.ImageFromID(3723380168464149296);
        }

        public static ulong ImageId50()
        {
            return 3723380168464149296;
        }

        public static DXProjectImage ImageGallery50()
        {

            return DXProject.Current.ImageGalleryFromID(3723380168464149296);
        }


        public static DXImage Image51()
        {
            return DXProject.Current.ImageFromID(8085461894722873028);
        }

        public static ulong ImageId51()
        {
            return 8085461894722873028;
        }

        public static DXProjectImage ImageGallery51()
        {

            return DXProject.Current.ImageGalleryFromID(8085461894722873028);
        }


        public static DXImage Image52()
        {
            return DXProject.Current.ImageFromID(4543993851890232177);
        }

        public static ulong ImageId52()
        {
            return 4543993851890232177;
        }

        public static DXProjectImage ImageGallery52()
        {

            return DXProject.Current.ImageGalleryFromID(4543993851890232177);
        }


        public static DXImage Image53()
        {
            return DXProject.Current.ImageFromID(2867865168563476674);
        }

        public static ulong ImageId53()
        {
            return 2867865168563476674;
        }

        public static DXProjectImage ImageGallery53()
        {

            return DXProject.Current.ImageGalleryFromID(2867865168563476674);
        }


        public static DXImage Image54()
        {
            return DXProject.Current.ImageFromID(5733524576196771608);
        }

        public static ulong ImageId54()
        {
            return 5733524576196771608;
        }

        public static DXProjectImage ImageGallery54()
        {

            return DXProject.Current.ImageGalleryFromID(5733524576196771608);
        }


        public static DXImage Image55()
        {
            return DXProject.Current.ImageFromID(1197582757344106381);
        }

        public static ulong ImageId55()
        {
            return 1197582757344106381;
        }

        public static DXProjectImage ImageGallery55()
        {

            return DXProject.Current.ImageGalleryFromID(1197582757344106381);
        }


        public static DXImage Image56()
        {
            return DXProject.Current.ImageFromID(7217067937315310033);
        }

        public static ulong ImageId56()
        {
            return 7217067937315310033;
        }

        public static DXProjectImage ImageGallery56()
        {

            return DXProject.Current.ImageGalleryFromID(7217067937315310033);
        }


        public static DXImage Image57()
        {
            return DXProject.Current.ImageFromID(6158481601979363868);
        }

        public static ulong ImageId57()
        {
            return 6158481601979363868;
        }

        public static DXProjectImage ImageGallery57()
        {

            return DXProject.Current.ImageGalleryFromID(6158481601979363868);
        }


        public static DXImage Image58()
        {
            return DXProject.Current.ImageFromID(5586354708471467040);
        }

        public static ulong ImageId58()
        {
            return 5586354708471467040;
        }

        public static DXProjectImage ImageGallery58()
        {

            return DXProject.Current.ImageGalleryFromID(5586354708471467040);
        }


        public static DXImage Image59()
        {
            return DXProject.Current.ImageFromID(8613755174203268495);
        }

        public static ulong ImageId59()
        {
            return 8613755174203268495;
        }

        public static DXProjectImage ImageGallery59()
        {

            return DXProject.Current.ImageGalleryFromID(8613755174203268495);
        }


        public static DXImage Image60()
        {
            return DXProject.Current.ImageFromID(4897206400747893518);
        }

        public static ulong ImageId60()
        {
            return 4897206400747893518;
        }

        public static DXProjectImage ImageGallery60()
        {

            return DXProject.Current.ImageGalleryFromID(4897206400747893518);
        }


        public static DXImage Image61()
        {
            return DXProject.Current.ImageFromID(3186493533307421754);
        }

        public static ulong ImageId61()
        {
            return 3186493533307421754;
        }

        public static DXProjectImage ImageGallery61()
        {

            return DXProject.Current.ImageGalleryFromID(3186493533307421754);
        }


        public static DXImage Image62()
        {
            return DXProject.Current.ImageFromID(712691851022511707);
        }

        public static ulong ImageId62()
        {
            return 712691851022511707;
        }

        public static DXProjectImage ImageGallery62()
        {

            return DXProject.Current.ImageGalleryFromID(712691851022511707);
        }


        public static DXImage Image63()
        {
            return DXProject.Current.ImageFromID(4410070248168594970);
        }

        public static ulong ImageId63()
        {
            return 4410070248168594970;
        }

        public static DXProjectImage ImageGallery63()
        {

            return DXProject.Current.ImageGalleryFromID(4410070248168594970);
        }


        public static DXImage Image64()
        {
            return DXProject.Current.ImageFromID(3428498425681604761);
        }

        public static ulong ImageId64()
        {
            return 3428498425681604761;
        }

        public static DXProjectImage ImageGallery64()
        {

            return DXProject.Current.ImageGalleryFromID(3428498425681604761);
        }


        public static DXImage Image65()
        {
            return DXProject.Current.ImageFromID(1293282849025819970);
        }

        public static ulong ImageId65()
        {
            return 1293282849025819970;
        }

        public static DXProjectImage ImageGallery65()
        {

            return DXProject.Current.ImageGalleryFromID(1293282849025819970);
        }


        public static DXImage Image66()
        {
            return DXProject.Current.ImageFromID(1475341134827899566);
        }

        public static ulong ImageId66()
        {
            return 1475341134827899566;
        }

        public static DXProjectImage ImageGallery66()
        {

            return DXProject.Current.ImageGalleryFromID(1475341134827899566);
        }


        public static DXImage Image67()
        {
            return DXProject.Current.ImageFromID(763133350962780811);
        }

        public static ulong ImageId67()
        {
            return 763133350962780811;
        }

        public static DXProjectImage ImageGallery67()
        {

            return DXProject.Current.ImageGalleryFromID(763133350962780811);
        }


        public static DXImage Image68()
        {
            return DXProject.Current.ImageFromID(1124244803115460110);
        }

        public static ulong ImageId68()
        {
            return 1124244803115460110;
        }

        public static DXProjectImage ImageGallery68()
        {

            return DXProject.Current.ImageGalleryFromID(1124244803115460110);
        }


        public static DXImage Image69()
        {
            return DXProject.Current.ImageFromID(2343396602156943214);
        }

        public static ulong ImageId69()
        {
            return 2343396602156943214;
        }

        public static DXProjectImage ImageGallery69()
        {

            return DXProject.Current.ImageGalleryFromID(2343396602156943214);
        }


        public static DXImage Image70()
        {
            return DXProject.Current.ImageFromID(7476591903510962933);
        }

        public static ulong ImageId70()
        {
            return 7476591903510962933;
        }

        public static DXProjectImage ImageGallery70()
        {

            return DXProject.Current.ImageGalleryFromID(7476591903510962933);
        }


        public static DXImage Image71()
        {
            return DXProject.Current.ImageFromID(4066237498556407886);
        }

        public static ulong ImageId71()
        {
            return 4066237498556407886;
        }

        public static DXProjectImage ImageGallery71()
        {

            return DXProject.Current.ImageGalleryFromID(4066237498556407886);
        }


        public static DXImage Image72()
        {
            return DXProject.Current.ImageFromID(2639896250436184079);
        }

        public static ulong ImageId72()
        {
            return 2639896250436184079;
        }

        public static DXProjectImage ImageGallery72()
        {

            return DXProject.Current.ImageGalleryFromID(2639896250436184079);
        }


        public static DXImage Image73()
        {
            return DXProject.Current.ImageFromID(220750093554039270);
        }

        public static ulong ImageId73()
        {
            return 220750093554039270;
        }

        public static DXProjectImage ImageGallery73()
        {

            return DXProject.Current.ImageGalleryFromID(220750093554039270);
        }


        public static DXImage Image74()
        {
            return DXProject.Current.ImageFromID(7468810560396051166);
        }

        public static ulong ImageId74()
        {
            return 7468810560396051166;
        }

        public static DXProjectImage ImageGallery74()
        {

            return DXProject.Current.ImageGalleryFromID(7468810560396051166);
        }


        public static DXImage Image75()
        {
            return DXProject.Current.ImageFromID(4436595397387460865);
        }

        public static ulong ImageId75()
        {
            return 4436595397387460865;
        }

        public static DXProjectImage ImageGallery75()
        {

            return DXProject.Current.ImageGalleryFromID(4436595397387460865);
        }


        public static DXImage Image76()
        {
            return DXProject.Current.ImageFromID(7645460095377055545);
        }

        public static ulong ImageId76()
        {
            return 7645460095377055545;
        }

        public static DXProjectImage ImageGallery76()
        {

            return DXProject.Current.ImageGalleryFromID(7645460095377055545);
        }


        public static DXImage Image77()
        {
            return DXProject.Current.ImageFromID(1891742424458185475);
        }

        public static ulong ImageId77()
        {
            return 1891742424458185475;
        }

        public static DXProjectImage ImageGallery77()
        {

            return DXProject.Current.ImageGalleryFromID(1891742424458185475);
        }


        public static DXImage Image78()
        {
            return DXProject.Current.ImageFromID(6351393974411215406);
        }

        public static ulong ImageId78()
        {
            return 6351393974411215406;
        }

        public static DXProjectImage ImageGallery78()
        {

            return DXProject.Current.ImageGalleryFromID(6351393974411215406);
        }


        public static DXImage Image79()
        {
            return DXProject.Current.ImageFromID(4951940794190406753);
        }

        public static ulong ImageId79()
        {
            return 4951940794190406753;
        }

        public static DXProjectImage ImageGallery79()
        {

            return DXProject.Current.ImageGalleryFromID(4951940794190406753);
        }


        public static DXImage Image80()
        {
            return DXProject.Current.ImageFromID(6765863958087963741);
        }

        public static ulong ImageId80()
        {
            return 6765863958087963741;
        }

        public static DXProjectImage ImageGallery80()
        {

            return DXProject.Current.ImageGalleryFromID(6765863958087963741);
        }


        public static DXImage Image81()
        {
            return DXProject.Current.ImageFromID(1614397775805015132);
        }

        public static ulong ImageId81()
        {
            return 1614397775805015132;
        }

        public static DXProjectImage ImageGallery81()
        {

            return DXProject.Current.ImageGalleryFromID(1614397775805015132);
        }


        public static DXImage Image82()
        {
            return DXProject.Current.ImageFromID(2221833836229116578);
        }

        public static ulong ImageId82()
        {
            return 2221833836229116578;
        }

        public static DXProjectImage ImageGallery82()
        {

            return DXProject.Current.ImageGalleryFromID(2221833836229116578);
        }


        public static DXImage Image83()
        {
            return DXProject.Current.ImageFromID(5957767270171676376);
        }

        public static ulong ImageId83()
        {
            return 5957767270171676376;
        }

        public static DXProjectImage ImageGallery83()
        {

            return DXProject.Current.ImageGalleryFromID(5957767270171676376);
        }


        public static DXImage Image84()
        {
            return DXProject.Current.ImageFromID(3918376068988387490);
        }

        public static ulong ImageId84()
        {
            return 3918376068988387490;
        }

        public static DXProjectImage ImageGallery84()
        {

            return DXProject.Current.ImageGalleryFromID(3918376068988387490);
        }


        public static DXImage Image85()
        {
            return DXProject.Current.ImageFromID(5038243931334463894);
        }

        public static ulong ImageId85()
        {
            return 5038243931334463894;
        }

        public static DXProjectImage ImageGallery85()
        {

            return DXProject.Current.ImageGalleryFromID(5038243931334463894);
        }


        public static DXImage Image86()
        {
            return DXProject.Current.ImageFromID(6507529388341690437);
        }

        public static ulong ImageId86()
        {
            return 6507529388341690437;
        }

        public static DXProjectImage ImageGallery86()
        {

            return DXProject.Current.ImageGalleryFromID(6507529388341690437);
        }


        public static DXImage Image87()
        {
            return DXProject.Current.ImageFromID(1412059221061579444);
        }

        public static ulong ImageId87()
        {
            return 1412059221061579444;
        }

        public static DXProjectImage ImageGallery87()
        {

            return DXProject.Current.ImageGalleryFromID(1412059221061579444);
        }


        public static DXImage Image88()
        {
            return DXProject.Current.ImageFromID(3288718628405623049);
        }

        public static ulong ImageId88()
        {
            return 3288718628405623049;
        }

        public static DXProjectImage ImageGallery88()
        {

            return DXProject.Current.ImageGalleryFromID(3288718628405623049);
        }


        public static DXImage Image89()
        {
            return DXProject.Current.ImageFromID(8862536588755350659);
        }

        public static ulong ImageId89()
        {
            return 8862536588755350659;
        }

        public static DXProjectImage ImageGallery89()
        {

            return DXProject.Current.ImageGalleryFromID(8862536588755350659);
        }


        public static DXImage Image90()
        {
            return DXProject.Current.ImageFromID(4285116097981023464);
        }

        public static ulong ImageId90()
        {
            return 4285116097981023464;
        }

        public static DXProjectImage ImageGallery90()
        {

            return DXProject.Current.ImageGalleryFromID(4285116097981023464);
        }


        public static DXImage Image91()
        {
            return DXProject.Current.ImageFromID(260888678774928702);
        }

        public static ulong ImageId91()
        {
            return 260888678774928702;
        }

        public static DXProjectImage ImageGallery91()
        {

            return DXProject.Current.ImageGalleryFromID(260888678774928702);
        }


        public static DXImage Image92()
        {
            return DXProject.Current.ImageFromID(7070515746157670272);
        }

        public static ulong ImageId92()
        {
            return 7070515746157670272;
        }

        public static DXProjectImage ImageGallery92()
        {

            return DXProject.Current.ImageGalleryFromID(7070515746157670272);
        }


        public static DXImage Image93()
        {
            return DXProject.Current.ImageFromID(633193362862936544);
        }

        public static ulong ImageId93()
        {
            return 633193362862936544;
        }
    }
}

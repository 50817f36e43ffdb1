public static partial class ImageCatalog
{
	public static partial class ImageGroupFour2	{
		/// <summary>
		/// Resolves the image stored under a fixed 64-bit key. DXProject.Current is read again on
		/// every call and nothing is cached here, so the result always comes from whichever project
		/// is current at that moment. If the current project changes, a later call looks the key up
		/// in the new project. A caller that keeps the returned DXImage keeps what the earlier
		/// lookup gave it.
		/// </summary>
		public static DXVision.DXImage ProjectImage01() { return DXVision.DXProject.Current.ImageFromID(67503891162624231ul); }
		/// <summary>
		/// Returns the same literal that the two neighbouring lookups pass to the project. Callers
		/// can store, compare or pass the key without touching DXProject.Current. The three members
		/// of a numbered set share one literal, so editing it in one place but not the others would
		/// make them refer to different entries.
		/// </summary>
		public static ulong ProjectImageId01() { return 67503891162624231ul; }
		/// <summary>
		/// Uses the same key as ProjectImage01 but calls ImageGalleryFromID, which gives a
		/// DXProjectImage instead of a DXImage. The two lookups are separate calls on Current.
		/// Calling both does the lookup work twice, and each call sees the project that is current
		/// at its own moment.
		/// </summary>
		public static DXVision.DXProjectImage ProjectGalleryImage01() { return DXVision.DXProject.Current.ImageGalleryFromID(67503891162624231ul); }
		/// <summary>
		/// The two-digit suffix only counts the sets in order; it is not computed from the key, and
		/// the keys are not sorted. For example, 01 uses 67503891162624231 and 02 uses
		/// 4608784188513605426, which is larger. But 04 uses 331031681329530220, which is smaller
		/// than 03's 4181380814662289042. Code that iterates these members cannot assume any
		/// ordering of the IDs.
		/// </summary>
		public static DXVision.DXImage ProjectImage02() { return DXVision.DXProject.Current.ImageFromID(4608784188513605426ul); }
		/// <summary>
		/// Gives the raw key for set 02, identical to the literal in the lines above and below it,
		/// so it can be used wherever an ID rather than a resolved image is wanted.
		/// </summary>
		public static ulong ProjectImageId02() { return 4608784188513605426ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage02() { return DXVision.DXProject.Current.ImageGalleryFromID(4608784188513605426ul); }
		public static DXVision.DXImage ProjectImage03() { return DXVision.DXProject.Current.ImageFromID(4181380814662289042ul); }
		public static ulong ProjectImageId03() { return 4181380814662289042ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage03() { return DXVision.DXProject.Current.ImageGalleryFromID(4181380814662289042ul); }
		public static DXVision.DXImage ProjectImage04() { return DXVision.DXProject.Current.ImageFromID(331031681329530220ul); }
		public static ulong ProjectImageId04() { return 331031681329530220ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage04() { return DXVision.DXProject.Current.ImageGalleryFromID(331031681329530220ul); }
		public static DXVision.DXImage ProjectImage05() { return DXVision.DXProject.Current.ImageFromID(2246000774691516270ul); }
		public static ulong ProjectImageId05() { return 2246000774691516270ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage05() { return DXVision.DXProject.Current.ImageGalleryFromID(2246000774691516270ul); }
		public static DXVision.DXImage ProjectImage06() { return DXVision.DXProject.Current.ImageFromID(4529987959174930162ul); }
		public static ulong ProjectImageId06() { return 4529987959174930162ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage06() { return DXVision.DXProject.Current.ImageGalleryFromID(4529987959174930162ul); }
		public static DXVision.DXImage ProjectImage07() { return DXVision.DXProject.Current.ImageFromID(4477539948168554931ul); }
		public static ulong ProjectImageId07() { return 4477539948168554931ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage07() { return DXVision.DXProject.Current.ImageGalleryFromID(4477539948168554931ul); }
		public static DXVision.DXImage ProjectImage08() { return DXVision.DXProject.Current.ImageFromID(1025294224262773900ul); }
		public static ulong ProjectImageId08() { return 1025294224262773900ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage08() { return DXVision.DXProject.Current.ImageGalleryFromID(1025294224262773900ul); }
		public static DXVision.DXImage ProjectImage09() { return DXVision.DXProject.Current.ImageFromID(1083581564163245005ul); }
		public static ulong ProjectImageId09() { return 1083581564163245005ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage09() { return DXVision.DXProject.Current.ImageGalleryFromID(1083581564163245005ul); }
		public static DXVision.DXImage ProjectImage10() { return DXVision.DXProject.Current.ImageFromID(3341599164759703376ul); }
		public static ulong ProjectImageId10() { return 3341599164759703376ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage10() { return DXVision.DXProject.Current.ImageGalleryFromID(3341599164759703376ul); }
		public static DXVision.DXImage ProjectImage11() { return DXVision.DXProject.Current.ImageFromID(1235897366469243169ul); }
		public static ulong ProjectImageId11() { return 1235897366469243169ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage11() { return DXVision.DXProject.Current.ImageGalleryFromID(1235897366469243169ul); }
		public static DXVision.DXImage ProjectImage12() { return DXVision.DXProject.Current.ImageFromID(4493281630755078163ul); }
		public static ulong ProjectImageId12() { return 4493281630755078163ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage12() { return DXVision.DXProject.Current.ImageGalleryFromID(4493281630755078163ul); }
		public static DXVision.DXImage ProjectImage13() { return DXVision.DXProject.Current.ImageFromID(7133807781102743969ul); }
		public static ulong ProjectImageId13() { return 7133807781102743969ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage13() { return DXVision.DXProject.Current.ImageGalleryFromID(7133807781102743969ul); }
		public static DXVision.DXImage ProjectImage14() { return DXVision.DXProject.Current.ImageFromID(965072206793506510ul); }
		public static ulong ProjectImageId14() { return 965072206793506510ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage14() { return DXVision.DXProject.Current.ImageGalleryFromID(965072206793506510ul); }
		public static DXVision.DXImage ProjectImage15() { return DXVision.DXProject.Current.ImageFromID(3957450053421621615ul); }
		public static ulong ProjectImageId15() { return 3957450053421621615ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage15() { return DXVision.DXProject.Current.ImageGalleryFromID(3957450053421621615ul); }
		/// <summary>
		/// From here on the sets repeat the same three-call shape. The image, the ID and the
		/// gallery entry for one suffix all use one shared literal, and every lookup resolves
		/// against DXProject.Current at call time.
		/// </summary>
		public static DXVision.DXImage ProjectImage16() { return DXVision.DXProject.Current.ImageFromID(2133493756250526322ul); }
		public static ulong ProjectImageId16() { return 2133493756250526322ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage16() { return DXVision.DXProject.Current.ImageGalleryFromID(2133493756250526322ul); }
		public static DXVision.DXImage ProjectImage17() { return DXVision.DXProject.Current.ImageFromID(4088429092496150293ul); }
		public static ulong ProjectImageId17() { return 4088429092496150293ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage17() { return DXVision.DXProject.Current.ImageGalleryFromID(4088429092496150293ul); }
		/// <summary>
		/// Each literal carries the ul suffix, so it is typed as ulong, matching the declared
		/// return type of the Id members and the values passed to ImageFromID and
		/// ImageGalleryFromID.
		/// </summary>
		public static DXVision.DXImage ProjectImage18() { return DXVision.DXProject.Current.ImageFromID(6443453660508121784ul); }
		public static ulong ProjectImageId18() { return 6443453660508121784ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage18() { return DXVision.DXProject.Current.ImageGalleryFromID(6443453660508121784ul); }
		public static DXVision.DXImage ProjectImage19() { return DXVision.DXProject.Current.ImageFromID(923319782030330750ul); }
		public static ulong ProjectImageId19() { return 923319782030330750ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage19() { return DXVision.DXProject.Current.ImageGalleryFromID(923319782030330750ul); }
		public static DXVision.DXImage ProjectImage20() { return DXVision.DXProject.Current.ImageFromID(8249304070129399763ul); }
		public static ulong ProjectImageId20() { return 8249304070129399763ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage20() { return DXVision.DXProject.Current.ImageGalleryFromID(8249304070129399763ul); }
		public static DXVision.DXImage ProjectImage21() { return DXVision.DXProject.Current.ImageFromID(8393751292284466934ul); }
		public static ulong ProjectImageId21() { return 8393751292284466934ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage21() { return DXVision.DXProject.Current.ImageGalleryFromID(8393751292284466934ul); }
		public static DXVision.DXImage ProjectImage22() { return DXVision.DXProject.Current.ImageFromID(7853836550251384384ul); }
		public static ulong ProjectImageId22() { return 7853836550251384384ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage22() { return DXVision.DXProject.Current.ImageGalleryFromID(7853836550251384384ul); }
		public static DXVision.DXImage ProjectImage23() { return DXVision.DXProject.Current.ImageFromID(6315700511221438601ul); }
		public static ulong ProjectImageId23() { return 6315700511221438601ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage23() { return DXVision.DXProject.Current.ImageGalleryFromID(6315700511221438601ul); }
		public static DXVision.DXImage ProjectImage24() { return DXVision.DXProject.Current.ImageFromID(8712068362130116127ul); }
		public static ulong ProjectImageId24() { return 8712068362130116127ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage24() { return DXVision.DXProject.Current.ImageGalleryFromID(8712068362130116127ul); }
		public static DXVision.DXImage ProjectImage25() { return DXVision.DXProject.Current.ImageFromID(2800872780845597953ul); }
		public static ulong ProjectImageId25() { return 2800872780845597953ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage25() { return DXVision.DXProject.Current.ImageGalleryFromID(2800872780845597953ul); }
		public static DXVision.DXImage ProjectImage26() { return DXVision.DXProject.Current.ImageFromID(4524917432271307929ul); }
		public static ulong ProjectImageId26() { return 4524917432271307929ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage26() { return DXVision.DXProject.Current.ImageGalleryFromID(4524917432271307929ul); }
		public static DXVision.DXImage ProjectImage27() { return DXVision.DXProject.Current.ImageFromID(1179109343447684462ul); }
		public static ulong ProjectImageId27() { return 1179109343447684462ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage27() { return DXVision.DXProject.Current.ImageGalleryFromID(1179109343447684462ul); }
		public static DXVision.DXImage ProjectImage28() { return DXVision.DXProject.Current.ImageFromID(8939558203030926643ul); }
		public static ulong ProjectImageId28() { return 8939558203030926643ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage28() { return DXVision.DXProject.Current.ImageGalleryFromID(8939558203030926643ul); }
		public static DXVision.DXImage ProjectImage29() { return DXVision.DXProject.Current.ImageFromID(2966703047284624496ul); }
		public static ulong ProjectImageId29() { return 2966703047284624496ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage29() { return DXVision.DXProject.Current.ImageGalleryFromID(2966703047284624496ul); }
		public static DXVision.DXImage ProjectImage30() { return DXVision.DXProject.Current.ImageFromID(5511678729052599713ul); }
		public static ulong ProjectImageId30() { return 5511678729052599713ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage30() { return DXVision.DXProject.Current.ImageGalleryFromID(5511678729052599713ul); }
		public static DXVision.DXImage ProjectImage31() { return DXVision.DXProject.Current.ImageFromID(4452246186951420475ul); }
		public static ulong ProjectImageId31() { return 4452246186951420475ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage31() { return DXVision.DXProject.Current.ImageGalleryFromID(4452246186951420475ul); }
		public static DXVision.DXImage ProjectImage32() { return DXVision.DXProject.Current.ImageFromID(6405820449087764808ul); }
		public static ulong ProjectImageId32() { return 6405820449087764808ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage32() { return DXVision.DXProject.Current.ImageGalleryFromID(6405820449087764808ul); }
		/// <summary>
		/// Like every ProjectImage member, this does no null or existence check of its own.
		/// Whatever ImageFromID gives back for this key is passed straight to the caller.
		/// </summary>
		public static DXVision.DXImage ProjectImage33() { return DXVision.DXProject.Current.ImageFromID(9061994363107117345ul); }
		public static ulong ProjectImageId33() { return 9061994363107117345ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage33() { return DXVision.DXProject.Current.ImageGalleryFromID(9061994363107117345ul); }
		public static DXVision.DXImage ProjectImage34() { return DXVision.DXProject.Current.ImageFromID(5768109198944394854ul); }
		public static ulong ProjectImageId34() { return 5768109198944394854ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage34() { return DXVision.DXProject.Current.ImageGalleryFromID(5768109198944394854ul); }
		public static DXVision.DXImage ProjectImage35() { return DXVision.DXProject.Current.ImageFromID(4254324604749249765ul); }
		public static ulong ProjectImageId35() { return 4254324604749249765ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage35() { return DXVision.DXProject.Current.ImageGalleryFromID(4254324604749249765ul); }
		public static DXVision.DXImage ProjectImage36() { return DXVision.DXProject.Current.ImageFromID(4986754802818969212ul); }
		public static ulong ProjectImageId36() { return 4986754802818969212ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage36() { return DXVision.DXProject.Current.ImageGalleryFromID(4986754802818969212ul); }
		public static DXVision.DXImage ProjectImage37() { return DXVision.DXProject.Current.ImageFromID(4957052088481353469ul); }
		public static ulong ProjectImageId37() { return 4957052088481353469ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage37() { return DXVision.DXProject.Current.ImageGalleryFromID(4957052088481353469ul); }
		public static DXVision.DXImage ProjectImage38() { return DXVision.DXProject.Current.ImageFromID(1131678077990620639ul); }
		public static ulong ProjectImageId38() { return 1131678077990620639ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage38() { return DXVision.DXProject.Current.ImageGalleryFromID(1131678077990620639ul); }
		public static DXVision.DXImage ProjectImage39() { return DXVision.DXProject.Current.ImageFromID(6712310543574744575ul); }
		public static ulong ProjectImageId39() { return 6712310543574744575ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage39() { return DXVision.DXProject.Current.ImageGalleryFromID(6712310543574744575ul); }
		public static DXVision.DXImage ProjectImage40() { return DXVision.DXProject.Current.ImageFromID(4346171407395329486ul); }
		public static ulong ProjectImageId40() { return 4346171407395329486ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage40() { return DXVision.DXProject.Current.ImageGalleryFromID(4346171407395329486ul); }
		public static DXVision.DXImage ProjectImage41() { return DXVision.DXProject.Current.ImageFromID(1166359759179818423ul); }
		public static ulong ProjectImageId41() { return 1166359759179818423ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage41() { return DXVision.DXProject.Current.ImageGalleryFromID(1166359759179818423ul); }
		public static DXVision.DXImage ProjectImage42() { return DXVision.DXProject.Current.ImageFromID(5441174530912716275ul); }
		public static ulong ProjectImageId42() { return 5441174530912716275ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage42() { return DXVision.DXProject.Current.ImageGalleryFromID(5441174530912716275ul); }
		public static DXVision.DXImage ProjectImage43() { return DXVision.DXProject.Current.ImageFromID(8633412383144520741ul); }
		public static ulong ProjectImageId43() { return 8633412383144520741ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage43() { return DXVision.DXProject.Current.ImageGalleryFromID(8633412383144520741ul); }
		public static DXVision.DXImage ProjectImage44() { return DXVision.DXProject.Current.ImageFromID(8503812088458755353ul); }
		public static ulong ProjectImageId44() { return 8503812088458755353ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage44() { return DXVision.DXProject.Current.ImageGalleryFromID(8503812088458755353ul); }
		public static DXVision.DXImage ProjectImage45() { return DXVision.DXProject.Current.ImageFromID(2413084788276331427ul); }
		public static ulong ProjectImageId45() { return 2413084788276331427ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage45() { return DXVision.DXProject.Current.ImageGalleryFromID(2413084788276331427ul); }
		public static DXVision.DXImage ProjectImage46() { return DXVision.DXProject.Current.ImageFromID(3837087190361601201ul); }
		public static ulong ProjectImageId46() { return 3837087190361601201ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage46() { return DXVision.DXProject.Current.ImageGalleryFromID(3837087190361601201ul); }
		public static DXVision.DXImage ProjectImage47() { return DXVision.DXProject.Current.ImageFromID(5081398374286899920ul); }
		public static ulong ProjectImageId47() { return 5081398374286899920ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage47() { return DXVision.DXProject.Current.ImageGalleryFromID(5081398374286899920ul); }
		public static DXVision.DXImage ProjectImage48() { return DXVision.DXProject.Current.ImageFromID(1770681539261746833ul); }
		public static ulong ProjectImageId48() { return 1770681539261746833ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage48() { return DXVision.DXProject.Current.ImageGalleryFromID(1770681539261746833ul); }
		public static DXVision.DXImage ProjectImage49() { return DXVision.DXProject.Current.ImageFromID(4126167300144526406ul); }
		public static ulong ProjectImageId49() { return 4126167300144526406ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage49() { return DXVision.DXProject.Current.ImageGalleryFromID(4126167300144526406ul); }
		public static DXVision.DXImage ProjectImage50() { return DXVision.DXProject.Current.ImageFromID(2966516504401778840ul); }
		public static ulong ProjectImageId50() { return 2966516504401778840ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage50() { return DXVision.DXProject.Current.ImageGalleryFromID(2966516504401778840ul); }
		public static DXVision.DXImage ProjectImage51() { return DXVision.DXProject.Current.ImageFromID(6606409870160994387ul); }
		public static ulong ProjectImageId51() { return 6606409870160994387ul; }
		/// <summary>
		/// The gallery variant likewise returns the ImageGalleryFromID result unchanged. Any
		/// handling of a key the current project does not hold happens inside that call, not here.
		/// </summary>
		public static DXVision.DXProjectImage ProjectGalleryImage51() { return DXVision.DXProject.Current.ImageGalleryFromID(6606409870160994387ul); }
		public static DXVision.DXImage ProjectImage52() { return DXVision.DXProject.Current.ImageFromID(7769812706068037461ul); }
		public static ulong ProjectImageId52() { return 7769812706068037461ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage52() { return DXVision.DXProject.Current.ImageGalleryFromID(7769812706068037461ul); }
		public static DXVision.DXImage ProjectImage53() { return DXVision.DXProject.Current.ImageFromID(2677242872860089438ul); }
		public static ulong ProjectImageId53() { return 2677242872860089438ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage53() { return DXVision.DXProject.Current.ImageGalleryFromID(2677242872860089438ul); }
		public static DXVision.DXImage ProjectImage54() { return DXVision.DXProject.Current.ImageFromID(501472870266293390ul); }
		public static ulong ProjectImageId54() { return 501472870266293390ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage54() { return DXVision.DXProject.Current.ImageGalleryFromID(501472870266293390ul); }
		public static DXVision.DXImage ProjectImage55() { return DXVision.DXProject.Current.ImageFromID(8942751970109369900ul); }
		public static ulong ProjectImageId55() { return 8942751970109369900ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage55() { return DXVision.DXProject.Current.ImageGalleryFromID(8942751970109369900ul); }
		public static DXVision.DXImage ProjectImage56() { return DXVision.DXProject.Current.ImageFromID(6962398547052710420ul); }
		public static ulong ProjectImageId56() { return 6962398547052710420ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage56() { return DXVision.DXProject.Current.ImageGalleryFromID(6962398547052710420ul); }
		public static DXVision.DXImage ProjectImage57() { return DXVision.DXProject.Current.ImageFromID(6805722002062568598ul); }
		public static ulong ProjectImageId57() { return 6805722002062568598ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage57() { return DXVision.DXProject.Current.ImageGalleryFromID(6805722002062568598ul); }
		public static DXVision.DXImage ProjectImage58() { return DXVision.DXProject.Current.ImageFromID(5991256817281504711ul); }
		public static ulong ProjectImageId58() { return 5991256817281504711ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage58() { return DXVision.DXProject.Current.ImageGalleryFromID(5991256817281504711ul); }
		public static DXVision.DXImage ProjectImage59() { return DXVision.DXProject.Current.ImageFromID(4145407483078972998ul); }
		public static ulong ProjectImageId59() { return 4145407483078972998ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage59() { return DXVision.DXProject.Current.ImageGalleryFromID(4145407483078972998ul); }
		public static DXVision.DXImage ProjectImage60() { return DXVision.DXProject.Current.ImageFromID(6311551496382097301ul); }
		public static ulong ProjectImageId60() { return 6311551496382097301ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage60() { return DXVision.DXProject.Current.ImageGalleryFromID(6311551496382097301ul); }
		public static DXVision.DXImage ProjectImage61() { return DXVision.DXProject.Current.ImageFromID(4633446921807230650ul); }
		public static ulong ProjectImageId61() { return 4633446921807230650ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage61() { return DXVision.DXProject.Current.ImageGalleryFromID(4633446921807230650ul); }
		public static DXVision.DXImage ProjectImage62() { return DXVision.DXProject.Current.ImageFromID(7173865785173609728ul); }
		public static ulong ProjectImageId62() { return 7173865785173609728ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage62() { return DXVision.DXProject.Current.ImageGalleryFromID(7173865785173609728ul); }
		public static DXVision.DXImage ProjectImage63() { return DXVision.DXProject.Current.ImageFromID(3956973169856769110ul); }
		public static ulong ProjectImageId63() { return 3956973169856769110ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage63() { return DXVision.DXProject.Current.ImageGalleryFromID(3956973169856769110ul); }
		public static DXVision.DXImage ProjectImage64() { return DXVision.DXProject.Current.ImageFromID(8628379596175352615ul); }
		public static ulong ProjectImageId64() { return 8628379596175352615ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage64() { return DXVision.DXProject.Current.ImageGalleryFromID(8628379596175352615ul); }
		public static DXVision.DXImage ProjectImage65() { return DXVision.DXProject.Current.ImageFromID(8701784904325178848ul); }
		public static ulong ProjectImageId65() { return 8701784904325178848ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage65() { return DXVision.DXProject.Current.ImageGalleryFromID(8701784904325178848ul); }
		public static DXVision.DXImage ProjectImage66() { return DXVision.DXProject.Current.ImageFromID(8663485964913296513ul); }
		public static ulong ProjectImageId66() { return 8663485964913296513ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage66() { return DXVision.DXProject.Current.ImageGalleryFromID(8663485964913296513ul); }
		public static DXVision.DXImage ProjectImage67() { return DXVision.DXProject.Current.ImageFromID(5907448988034795423ul); }
		public static ulong ProjectImageId67() { return 5907448988034795423ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage67() { return DXVision.DXProject.Current.ImageGalleryFromID(5907448988034795423ul); }
		public static DXVision.DXImage ProjectImage68() { return DXVision.DXProject.Current.ImageFromID(8045976307203656593ul); }
		public static ulong ProjectImageId68() { return 8045976307203656593ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage68() { return DXVision.DXProject.Current.ImageGalleryFromID(8045976307203656593ul); }
		public static DXVision.DXImage ProjectImage69() { return DXVision.DXProject.Current.ImageFromID(3110777451119697848ul); }
		public static ulong ProjectImageId69() { return 3110777451119697848ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage69() { return DXVision.DXProject.Current.ImageGalleryFromID(3110777451119697848ul); }
		public static DXVision.DXImage ProjectImage70() { return DXVision.DXProject.Current.ImageFromID(6581617475480439613ul); }
		public static ulong ProjectImageId70() { return 6581617475480439613ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage70() { return DXVision.DXProject.Current.ImageGalleryFromID(6581617475480439613ul); }
		public static DXVision.DXImage ProjectImage71() { return DXVision.DXProject.Current.ImageFromID(4914315853268435161ul); }
		public static ulong ProjectImageId71() { return 4914315853268435161ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage71() { return DXVision.DXProject.Current.ImageGalleryFromID(4914315853268435161ul); }
		/// <summary>
		/// Set 72 follows the same pattern. Its key is stated three times, once in each of the
		/// image, ID and gallery members, and all three must stay equal.
		/// </summary>
		public static DXVision.DXImage ProjectImage72() { return DXVision.DXProject.Current.ImageFromID(9188872785157602138ul); }
		public static ulong ProjectImageId72() { return 9188872785157602138ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage72() { return DXVision.DXProject.Current.ImageGalleryFromID(9188872785157602138ul); }
		public static DXVision.DXImage ProjectImage73() { return DXVision.DXProject.Current.ImageFromID(2288564043188855353ul); }
		public static ulong ProjectImageId73() { return 2288564043188855353ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage73() { return DXVision.DXProject.Current.ImageGalleryFromID(2288564043188855353ul); }
		public static DXVision.DXImage ProjectImage74() { return DXVision.DXProject.Current.ImageFromID(8526543311638906564ul); }
		public static ulong ProjectImageId74() { return 8526543311638906564ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage74() { return DXVision.DXProject.Current.ImageGalleryFromID(8526543311638906564ul); }
		public static DXVision.DXImage ProjectImage75() { return DXVision.DXProject.Current.ImageFromID(7643540352569198931ul); }
		public static ulong ProjectImageId75() { return 7643540352569198931ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage75() { return DXVision.DXProject.Current.ImageGalleryFromID(7643540352569198931ul); }
		public static DXVision.DXImage ProjectImage76() { return DXVision.DXProject.Current.ImageFromID(7875129571578232237ul); }
		public static ulong ProjectImageId76() { return 7875129571578232237ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage76() { return DXVision.DXProject.Current.ImageGalleryFromID(7875129571578232237ul); }
		public static DXVision.DXImage ProjectImage77() { return DXVision.DXProject.Current.ImageFromID(3794243219713899253ul); }
		public static ulong ProjectImageId77() { return 3794243219713899253ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage77() { return DXVision.DXProject.Current.ImageGalleryFromID(3794243219713899253ul); }
		public static DXVision.DXImage ProjectImage78() { return DXVision.DXProject.Current.ImageFromID(4363789252047298262ul); }
		public static ulong ProjectImageId78() { return 4363789252047298262ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage78() { return DXVision.DXProject.Current.ImageGalleryFromID(4363789252047298262ul); }
		public static DXVision.DXImage ProjectImage79() { return DXVision.DXProject.Current.ImageFromID(1337941516494120295ul); }
		public static ulong ProjectImageId79() { return 1337941516494120295ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage79() { return DXVision.DXProject.Current.ImageGalleryFromID(1337941516494120295ul); }
		public static DXVision.DXImage ProjectImage80() { return DXVision.DXProject.Current.ImageFromID(6261358979053861437ul); }
		public static ulong ProjectImageId80() { return 6261358979053861437ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage80() { return DXVision.DXProject.Current.ImageGalleryFromID(6261358979053861437ul); }
		public static DXVision.DXImage ProjectImage81() { return DXVision.DXProject.Current.ImageFromID(7971578053774514813ul); }
		public static ulong ProjectImageId81() { return 7971578053774514813ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage81() { return DXVision.DXProject.Current.ImageGalleryFromID(7971578053774514813ul); }
		public static DXVision.DXImage ProjectImage82() { return DXVision.DXProject.Current.ImageFromID(2993683418016341442ul); }
		public static ulong ProjectImageId82() { return 2993683418016341442ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage82() { return DXVision.DXProject.Current.ImageGalleryFromID(2993683418016341442ul); }
		public static DXVision.DXImage ProjectImage83() { return DXVision.DXProject.Current.ImageFromID(4600862247292710353ul); }
		public static ulong ProjectImageId83() { return 4600862247292710353ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage83() { return DXVision.DXProject.Current.ImageGalleryFromID(4600862247292710353ul); }
		public static DXVision.DXImage ProjectImage84() { return DXVision.DXProject.Current.ImageFromID(3363459504961846410ul); }
		public static ulong ProjectImageId84() { return 3363459504961846410ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage84() { return DXVision.DXProject.Current.ImageGalleryFromID(3363459504961846410ul); }
		public static DXVision.DXImage ProjectImage85() { return DXVision.DXProject.Current.ImageFromID(3884348220565946579ul); }
		public static ulong ProjectImageId85() { return 3884348220565946579ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage85() { return DXVision.DXProject.Current.ImageGalleryFromID(3884348220565946579ul); }
		public static DXVision.DXImage ProjectImage86() { return DXVision.DXProject.Current.ImageFromID(1732780353675819174ul); }
		public static ulong ProjectImageId86() { return 1732780353675819174ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage86() { return DXVision.DXProject.Current.ImageGalleryFromID(1732780353675819174ul); }
		public static DXVision.DXImage ProjectImage87() { return DXVision.DXProject.Current.ImageFromID(5310921121870434520ul); }
		public static ulong ProjectImageId87() { return 5310921121870434520ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage87() { return DXVision.DXProject.Current.ImageGalleryFromID(5310921121870434520ul); }
		public static DXVision.DXImage ProjectImage88() { return DXVision.DXProject.Current.ImageFromID(6202816058876657288ul); }
		public static ulong ProjectImageId88() { return 6202816058876657288ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage88() { return DXVision.DXProject.Current.ImageGalleryFromID(6202816058876657288ul); }
		public static DXVision.DXImage ProjectImage89() { return DXVision.DXProject.Current.ImageFromID(7302368495879164117ul); }
		public static ulong ProjectImageId89() { return 7302368495879164117ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage89() { return DXVision.DXProject.Current.ImageGalleryFromID(7302368495879164117ul); }
		public static DXVision.DXImage ProjectImage90() { return DXVision.DXProject.Current.ImageFromID(2578501110904689115ul); }
		public static ulong ProjectImageId90() { return 2578501110904689115ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage90() { return DXVision.DXProject.Current.ImageGalleryFromID(2578501110904689115ul); }
		/// <summary>
		/// Set 91 is the last one in this group. To add an entry, append a new set with the next
		/// suffix, and put the same new literal in its image, ID and gallery members so that all
		/// three resolve the same project entry.
		/// </summary>
		public static DXVision.DXImage ProjectImage91() { return DXVision.DXProject.Current.ImageFromID(479909707948625844ul); }
		public static ulong ProjectImageId91() { return 479909707948625844ul; }
		public static DXVision.DXProjectImage ProjectGalleryImage91() { return DXVision.DXProject.Current.ImageGalleryFromID(479909707948625844ul); }
	}
	public static partial class CoreImages	{
		/// <summary>
		/// CoreImages is a second nested static partial class in the same outer catalog. Its
		/// members are prefixed Secondary but use the same lookup against DXProject.Current, so
		/// they are just as dependent on which project is current when they are called.
		/// </summary>
		public static DXVision.DXImage SecondaryProjectImage01() { return DXVision.DXProject.Current.ImageFromID(7719087978319512160ul); }
		/// <summary>
		/// Returns the key shared by SecondaryProjectImage01 and SecondaryProjectGalleryImage01,
		/// with the same rule that all three must carry one literal.
		/// </summary>
		public static ulong SecondaryProjectImageId01() { return 7719087978319512160ul; }
		/// <summary>
		/// Resolves the gallery entry for the first secondary key through ImageGalleryFromID on the
		/// current project, independently of the DXImage lookup above.
		/// </summary>
		public static DXVision.DXProjectImage SecondaryProjectGalleryImage01() { return DXVision.DXProject.Current.ImageGalleryFromID(7719087978319512160ul); }
		/// <summary>
		/// Second secondary entry. It resolves its key through ImageFromID on the project current
		/// at call time, as the other image members do.
		/// </summary>
		public static DXVision.DXImage SecondaryProjectImage02() { return DXVision.DXProject.Current.ImageFromID(2903346160982682175ul); }
		/// <summary>
		/// Returns the literal used by SecondaryProjectImage02. If that key changes, both members
		/// must be updated together.
		/// </summary>
		public static ulong SecondaryProjectImageId02() { return 2903346160982682175ul; }
	}
}

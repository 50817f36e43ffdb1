/*
 * Resolves fixed numeric asset IDs against the active DXProject and exposes them through nested
 * static classes of ImageCatalog. Methods that share a name suffix share one literal. The Id
 * method returns it as a ulong, the Image method passes it to DXProject.Current.ImageFromID for a
 * DXImage, and the Gallery method passes it to DXProject.Current.ImageGalleryFromID for a
 * DXProjectImage. There are no fields or caches, so every Image or Gallery call reads
 * DXProject.Current anew and follows whichever project is current at that moment. Id methods never
 * read it. The literals within one suffix must stay identical for the accessors to agree.
 */
using DXVision;

public static partial class ImageCatalog
{
  public static partial class FirstImageGroup
  {
    /// <summary>
    /// Returns the constant without reading DXProject.Current, so it works whether or not a project
    /// is current. Callers can store or compare this value and resolve it later through
    /// FirstGroupGallery1, which passes the same literal.
    /// </summary>
    public static ulong FirstGroupId1()
    {
      return 6429872947828766942;
    }

    /// <summary>
    /// Nothing is cached here. Each call repeats the gallery lookup against whatever
    /// DXProject.Current returns at that moment, so two calls separated by a change of current
    /// project may resolve this ID in different projects.
    /// </summary>
    public static DXProjectImage FirstGroupGallery1()
    {
      return DXProject.Current.ImageGalleryFromID(6429872947828766942);
    }

    /// <summary>
    /// The same ID can feed two lookups. ImageFromID here yields a DXImage, while
    /// FirstGroupGallery2 sends the identical literal to ImageGalleryFromID and yields a
    /// DXProjectImage, so callers pick the method by the type they need.
    /// </summary>
    public static DXImage FirstGroupImage2()
    {
      return DXProject.Current.ImageFromID(2623231979322151687);
    }

    public static ulong FirstGroupId2()
    {
      // Must match the literal in FirstGroupImage2 and FirstGroupGallery2. Changing only one of
      // the three would make this method report an ID that the lookups no longer use, and nothing
      // would flag it at compile time, since each literal stands alone.
      return 2623231979322151687;
    }

    public static DXProjectImage FirstGroupGallery2()
    {
      return DXProject.Current.ImageGalleryFromID(2623231979322151687);
    }

    public static DXImage FirstGroupImage3()
    {
      // There is no null check, fallback or try block here. Whatever ImageFromID returns or throws
      // for this ID reaches the caller unchanged.
      return DXProject.Current.ImageFromID(8020052703703238115);
    }

    public static ulong FirstGroupId3()
    {
      // The literal is below long.MaxValue (9223372036854775807), so C# types it as long. It
      // becomes ulong on return through the implicit conversion the language allows for a
      // non-negative constant.
      return 8020052703703238115;
    }

    public static DXProjectImage FirstGroupGallery3()
    {
      return DXProject.Current.ImageGalleryFromID(8020052703703238115);
    }

    public static DXImage FirstGroupImage4()
    {
      // Entries run Image, Id, Gallery only as a matter of layout. No method calls another, so
      // reordering them changes nothing at run time.
      return DXProject.Current.ImageFromID(3160997472196250878);
    }

    public static ulong FirstGroupId4()
    {
      return 3160997472196250878;
    }

    public static DXProjectImage FirstGroupGallery4()
    {
      // Because FirstImageGroup is declared partial, other declarations of the same nested class
      // may contribute members under the same name. Any entry added that way still has to keep its
      // own trio of literals in step.
      return DXProject.Current.ImageGalleryFromID(3160997472196250878);
    }
  }

  /// <summary>
  /// Unlike FirstImageGroup and Effects, this nested class is not partial, so all of its members
  /// must appear in this one declaration. Adding members from elsewhere would require the partial
  /// modifier here. Its accessors carry the SecondGroup prefix and follow the shared-literal
  /// Image/Id/Gallery pattern.
  /// </summary>
  public static class Vegetation
  {
    public static DXImage SecondGroupImage1()
    {
      // Returns whatever ImageFromID yields for this ID, unchecked. An ID absent from the current
      // project therefore reaches the caller exactly as that lookup reports it.
      return DXProject.Current.ImageFromID(547092144960079103);
    }

    public static ulong SecondGroupId1()
    {
      // Pure constant with no project access, so it is usable in comparisons or static
      // initialisers that run while DXProject.Current has not yet been set.
      return 547092144960079103;
    }

    public static DXProjectImage SecondGroupGallery1()
    {
      // Takes the same literal as SecondGroupImage1. When the asset ID for suffix 1 changes, all
      // three methods have to be edited together.
      return DXProject.Current.ImageGalleryFromID(547092144960079103);
    }

    public static DXImage SecondGroupImage2()
    {
      return DXProject.Current.ImageFromID(3680891091555187146);
    }

    public static ulong SecondGroupId2()
    {
      return 3680891091555187146;
    }

    public static DXProjectImage SecondGroupGallery2()
    {
      // Fetches DXProject.Current on every call instead of holding a project reference. The
      // gallery returned is therefore tied to the project that is current at call time, not to the
      // one current when the class was first used.
      return DXProject.Current.ImageGalleryFromID(3680891091555187146);
    }

    public static DXImage SecondGroupImage3()
    {
      return DXProject.Current.ImageFromID(4638152747025113606);
    }

    public static ulong SecondGroupId3()
    {
      // Like every Id method in this file, this is a bare constant return. The numeric suffix
      // orders entries by name only and is never computed or looked up by the code.
      return 4638152747025113606;
    }

    public static DXProjectImage SecondGroupGallery3()
    {
      return DXProject.Current.ImageGalleryFromID(4638152747025113606);
    }

    public static DXImage SecondGroupImage4()
    {
      return DXProject.Current.ImageFromID(6107053864128630273);
    }

    public static ulong SecondGroupId4()
    {
      return 6107053864128630273;
    }

    public static DXProjectImage SecondGroupGallery4()
    {
      return DXProject.Current.ImageGalleryFromID(6107053864128630273);
    }

    public static DXImage SecondGroupImage5()
    {
      return DXProject.Current.ImageFromID(7414661799874971132);
    }

    public static ulong SecondGroupId5()
    {
      return 7414661799874971132;
    }

    public static DXProjectImage SecondGroupGallery5()
    {
      return DXProject.Current.ImageGalleryFromID(7414661799874971132);
    }

    public static DXImage SecondGroupImage6()
    {
      return DXProject.Current.ImageFromID(4184458385368329831);
    }

    public static ulong SecondGroupId6()
    {
      // 4184458385368329831 fits in a long, so the compiler narrows nothing here. The constant is
      // converted to ulong implicitly because it is non-negative.
      return 4184458385368329831;
    }

    public static DXProjectImage SecondGroupGallery6()
    {
      return DXProject.Current.ImageGalleryFromID(4184458385368329831);
    }

    public static DXImage SecondGroupImage7()
    {
      return DXProject.Current.ImageFromID(5261428722595550873);
    }

    public static ulong SecondGroupId7()
    {
      return 5261428722595550873;
    }

    public static DXProjectImage SecondGroupGallery7()
    {
      return DXProject.Current.ImageGalleryFromID(5261428722595550873);
    }

    public static DXImage SecondGroupImage8()
    {
      return DXProject.Current.ImageFromID(6548790521988611955);
    }

    public static ulong SecondGroupId8()
    {
      // Returned value and the literal used by SecondGroupImage8 and SecondGroupGallery8 must be
      // the same number, or a stored ID and a fresh lookup would refer to different assets.
      return 6548790521988611955;
    }

    public static DXProjectImage SecondGroupGallery8()
    {
      return DXProject.Current.ImageGalleryFromID(6548790521988611955);
    }

    public static DXImage SecondGroupImage9()
    {
      return DXProject.Current.ImageFromID(7398546364012636480);
    }

    public static ulong SecondGroupId9()
    {
      return 7398546364012636480;
    }

    public static DXProjectImage SecondGroupGallery9()
    {
      return DXProject.Current.ImageGalleryFromID(7398546364012636480);
    }

    public static DXImage SecondGroupImage10()
    {
      return DXProject.Current.ImageFromID(3777015772318355151);
    }

    public static ulong SecondGroupId10()
    {
      return 3777015772318355151;
    }

    public static DXProjectImage SecondGroupGallery10()
    {
      return DXProject.Current.ImageGalleryFromID(3777015772318355151);
    }

    public static DXImage SecondGroupImage11()
    {
      return DXProject.Current.ImageFromID(6733200835964091984);
    }

    public static ulong SecondGroupId11()
    {
      return 6733200835964091984;
    }

    public static DXProjectImage SecondGroupGallery11()
    {
      return DXProject.Current.ImageGalleryFromID(6733200835964091984);
    }

    public static DXImage SecondGroupImage12()
    {
      // This ID exceeds long.MaxValue, so C# types the literal as ulong directly rather than
      // converting it from long. The same holds for SecondGroupId12 and SecondGroupGallery12.
      return DXProject.Current.ImageFromID(15843267537690928925);
    }

    public static ulong SecondGroupId12()
    {
      // As a worked example, 15843267537690928925 minus 2^64 (18446744073709551616) gives
      // -2603476536018622691, which is what an unchecked cast of this ID to long would produce.
      // Comparisons against other IDs therefore need to stay in ulong.
      return 15843267537690928925;
    }

    public static DXProjectImage SecondGroupGallery12()
    {
      return DXProject.Current.ImageGalleryFromID(15843267537690928925);
    }

    public static DXImage SecondGroupImage13()
    {
      return DXProject.Current.ImageFromID(1014953975337970246);
    }

    public static ulong SecondGroupId13()
    {
      return 1014953975337970246;
    }

    public static DXProjectImage SecondGroupGallery13()
    {
      return DXProject.Current.ImageGalleryFromID(1014953975337970246);
    }

    public static DXImage SecondGroupImage14()
    {
      return DXProject.Current.ImageFromID(7374260386346686689);
    }

    public static ulong SecondGroupId14()
    {
      return 7374260386346686689;
    }

    public static DXProjectImage SecondGroupGallery14()
    {
      return DXProject.Current.ImageGalleryFromID(7374260386346686689);
    }

    public static DXImage SecondGroupImage15()
    {
      return DXProject.Current.ImageFromID(6830713304010658463);
    }

    public static ulong SecondGroupId15()
    {
      return 6830713304010658463;
    }

    public static DXProjectImage SecondGroupGallery15()
    {
      return DXProject.Current.ImageGalleryFromID(6830713304010658463);
    }

    public static DXImage SecondGroupImage16()
    {
      // At 9779208890262539014, this ID sits 555836853407763207 above long.MaxValue
      // (9223372036854775807). Only a ulong can hold it, and any long-typed variable would wrap
      // it.
      return DXProject.Current.ImageFromID(9779208890262539014);
    }

    public static ulong SecondGroupId16()
    {
      // A checked conversion of this value to long throws OverflowException. An unchecked one
      // yields 9779208890262539014 − 18446744073709551616 = -8667535183447012602.
      return 9779208890262539014;
    }

    public static DXProjectImage SecondGroupGallery16()
    {
      return DXProject.Current.ImageGalleryFromID(9779208890262539014);
    }

    public static DXImage SecondGroupImage17()
    {
      return DXProject.Current.ImageFromID(17321770932674726711);
    }

    public static ulong SecondGroupId17()
    {
      // 17321770932674726711 is also above long.MaxValue and is typed ulong by the compiler. The
      // Image and Gallery methods with suffix 17 pass this identical literal.
      return 17321770932674726711;
    }

    public static DXProjectImage SecondGroupGallery17()
    {
      return DXProject.Current.ImageGalleryFromID(17321770932674726711);
    }

    public static DXImage SecondGroupImage18()
    {
      return DXProject.Current.ImageFromID(521229519022324572);
    }

    public static ulong SecondGroupId18()
    {
      return 521229519022324572;
    }

    public static DXProjectImage SecondGroupGallery18()
    {
      return DXProject.Current.ImageGalleryFromID(521229519022324572);
    }

    public static DXImage SecondGroupImage19()
    {
      return DXProject.Current.ImageFromID(991718691784597916);
    }

    public static ulong SecondGroupId19()
    {
      return 991718691784597916;
    }

    public static DXProjectImage SecondGroupGallery19()
    {
      return DXProject.Current.ImageGalleryFromID(991718691784597916);
    }

    public static DXImage SecondGroupImage20()
    {
      return DXProject.Current.ImageFromID(7561662509534059479);
    }

    public static ulong SecondGroupId20()
    {
      return 7561662509534059479;
    }

    public static DXProjectImage SecondGroupGallery20()
    {
      return DXProject.Current.ImageGalleryFromID(7561662509534059479);
    }

    public static DXImage SecondGroupImage21()
    {
      return DXProject.Current.ImageFromID(8472649914315712694);
    }

    public static ulong SecondGroupId21()
    {
      return 8472649914315712694;
    }

    public static DXProjectImage SecondGroupGallery21()
    {
      return DXProject.Current.ImageGalleryFromID(8472649914315712694);
    }

    public static DXImage SecondGroupImage22()
    {
      return DXProject.Current.ImageFromID(5534501635792421203);
    }

    public static ulong SecondGroupId22()
    {
      return 5534501635792421203;
    }

    public static DXProjectImage SecondGroupGallery22()
    {
      return DXProject.Current.ImageGalleryFromID(5534501635792421203);
    }

    public static DXImage SecondGroupImage23()
    {
      // 18217900395375107229 is still within ulong range, 228843678334444386 below ulong.MaxValue
      // (18446744073709551615). The literal therefore compiles as ulong with no suffix needed.
      return DXProject.Current.ImageFromID(18217900395375107229);
    }

    public static ulong SecondGroupId23()
    {
      // Same above-long literal as SecondGroupImage23 and SecondGroupGallery23. Storing it in a
      // signed 64-bit field would turn it negative through an unchecked cast.
      return 18217900395375107229;
    }

    public static DXProjectImage SecondGroupGallery23()
    {
      return DXProject.Current.ImageGalleryFromID(18217900395375107229);
    }

    public static DXImage SecondGroupImage24()
    {
      return DXProject.Current.ImageFromID(17965972102503945107);
    }

    public static ulong SecondGroupId24()
    {
      // 17965972102503945107 needs ulong, as with the other IDs above 9223372036854775807 in this
      // class. Keep it unsigned wherever the caller stores it.
      return 17965972102503945107;
    }

    public static DXProjectImage SecondGroupGallery24()
    {
      return DXProject.Current.ImageGalleryFromID(17965972102503945107);
    }

    public static DXImage SecondGroupImage25()
    {
      return DXProject.Current.ImageFromID(8110291302169174499);
    }

    public static ulong SecondGroupId25()
    {
      return 8110291302169174499;
    }

    public static DXProjectImage SecondGroupGallery25()
    {
      return DXProject.Current.ImageGalleryFromID(8110291302169174499);
    }

    public static DXImage SecondGroupImage26()
    {
      return DXProject.Current.ImageFromID(17044771689180847411);
    }

    public static ulong SecondGroupId26()
    {
      // Above long.MaxValue like suffixes 12, 16, 17, 23, 24 and 28. This literal must match
      // SecondGroupImage26 and SecondGroupGallery26 exactly.
      return 17044771689180847411;
    }

    public static DXProjectImage SecondGroupGallery26()
    {
      return DXProject.Current.ImageGalleryFromID(17044771689180847411);
    }

    public static DXImage SecondGroupImage27()
    {
      return DXProject.Current.ImageFromID(4739137160363236335);
    }

    public static ulong SecondGroupId27()
    {
      return 4739137160363236335;
    }

    public static DXProjectImage SecondGroupGallery27()
    {
      return DXProject.Current.ImageGalleryFromID(4739137160363236335);
    }

    public static DXImage SecondGroupImage28()
    {
      return DXProject.Current.ImageFromID(11730952027449473678);
    }

    public static ulong SecondGroupId28()
    {
      // 11730952027449473678 exceeds long.MaxValue by 2507580990594697871, so it is a ulong
      // literal. The accessors with suffix 28 share it.
      return 11730952027449473678;
    }

    public static DXProjectImage SecondGroupGallery28()
    {
      return DXProject.Current.ImageGalleryFromID(11730952027449473678);
    }

    public static DXImage SecondGroupImage29()
    {
      return DXProject.Current.ImageFromID(8074760602519639668);
    }

    public static ulong SecondGroupId29()
    {
      return 8074760602519639668;
    }

    public static DXProjectImage SecondGroupGallery29()
    {
      return DXProject.Current.ImageGalleryFromID(8074760602519639668);
    }

    public static DXImage SecondGroupImage30()
    {
      return DXProject.Current.ImageFromID(6878630360573122562);
    }

    public static ulong SecondGroupId30()
    {
      return 6878630360573122562;
    }

    public static DXProjectImage SecondGroupGallery30()
    {
      return DXProject.Current.ImageGalleryFromID(6878630360573122562);
    }

    public static DXImage SecondGroupImage31()
    {
      return DXProject.Current.ImageFromID(2734903636507092136);
    }

    public static ulong SecondGroupId31()
    {
      // 2734903636507092136 is a long-range constant, converted implicitly to ulong on return. No
      // arithmetic is applied to any ID in this file.
      return 2734903636507092136;
    }

    public static DXProjectImage SecondGroupGallery31()
    {
      return DXProject.Current.ImageGalleryFromID(2734903636507092136);
    }

    public static DXImage SecondGroupImage32()
    {
      return DXProject.Current.ImageFromID(551772491254803616);
    }

    public static ulong SecondGroupId32()
    {
      return 551772491254803616;
    }

    public static DXProjectImage SecondGroupGallery32()
    {
      return DXProject.Current.ImageGalleryFromID(551772491254803616);
    }

    public static DXImage SecondGroupImage33()
    {
      return DXProject.Current.ImageFromID(5080065027767368048);
    }

    public static ulong SecondGroupId33()
    {
      return 5080065027767368048;
    }

    public static DXProjectImage SecondGroupGallery33()
    {
      return DXProject.Current.ImageGalleryFromID(5080065027767368048);
    }

    public static DXImage SecondGroupImage34()
    {
      return DXProject.Current.ImageFromID(3191964320812845751);
    }

    public static ulong SecondGroupId34()
    {
      return 3191964320812845751;
    }

    public static DXProjectImage SecondGroupGallery34()
    {
      return DXProject.Current.ImageGalleryFromID(3191964320812845751);
    }

    public static DXImage SecondGroupImage35()
    {
      return DXProject.Current.ImageFromID(4938450022885270600);
    }

    public static ulong SecondGroupId35()
    {
      return 4938450022885270600;
    }

    public static DXProjectImage SecondGroupGallery35()
    {
      return DXProject.Current.ImageGalleryFromID(4938450022885270600);
    }

    public static DXImage SecondGroupImage36()
    {
      return DXProject.Current.ImageFromID(3163654459211740579);
    }

    public static ulong SecondGroupId36()
    {
      return 3163654459211740579;
    }

    public static DXProjectImage SecondGroupGallery36()
    {
      return DXProject.Current.ImageGalleryFromID(3163654459211740579);
    }

    public static DXImage SecondGroupImage37()
    {
      return DXProject.Current.ImageFromID(4316007440941707615);
    }

    public static ulong SecondGroupId37()
    {
      return 4316007440941707615;
    }

    public static DXProjectImage SecondGroupGallery37()
    {
      return DXProject.Current.ImageGalleryFromID(4316007440941707615);
    }

    public static DXImage SecondGroupImage38()
    {
      return DXProject.Current.ImageFromID(2423630091717878555);
    }

    public static ulong SecondGroupId38()
    {
      return 2423630091717878555;
    }

    public static DXProjectImage SecondGroupGallery38()
    {
      return DXProject.Current.ImageGalleryFromID(2423630091717878555);
    }

    public static DXImage SecondGroupImage39()
    {
      return DXProject.Current.ImageFromID(4961936952464968819);
    }

    public static ulong SecondGroupId39()
    {
      return 4961936952464968819;
    }

    public static DXProjectImage SecondGroupGallery39()
    {
      return DXProject.Current.ImageGalleryFromID(4961936952464968819);
    }

    public static DXImage SecondGroupImage40()
    {
      return DXProject.Current.ImageFromID(7171986145325775445);
    }

    public static ulong SecondGroupId40()
    {
      // Returned as-is. Callers that need the DXImage for this constant can pass it to
      // DXProject.Current.ImageFromID themselves or call SecondGroupImage40, which does exactly
      // that.
      return 7171986145325775445;
    }

    public static DXProjectImage SecondGroupGallery40()
    {
      return DXProject.Current.ImageGalleryFromID(7171986145325775445);
    }

    public static DXImage SecondGroupImage41()
    {
      return DXProject.Current.ImageFromID(621391045437103016);
    }

    public static ulong SecondGroupId41()
    {
      return 621391045437103016;
    }

    public static DXProjectImage SecondGroupGallery41()
    {
      return DXProject.Current.ImageGalleryFromID(621391045437103016);
    }

    public static DXImage SecondGroupImage42()
    {
      return DXProject.Current.ImageFromID(6758943408853073995);
    }

    public static ulong SecondGroupId42()
    {
      return 6758943408853073995;
    }

    public static DXProjectImage SecondGroupGallery42()
    {
      return DXProject.Current.ImageGalleryFromID(6758943408853073995);
    }

    public static DXImage SecondGroupImage43()
    {
      return DXProject.Current.ImageFromID(2872114498769916577);
    }

    public static ulong SecondGroupId43()
    {
      return 2872114498769916577;
    }

    public static DXProjectImage SecondGroupGallery43()
    {
      return DXProject.Current.ImageGalleryFromID(2872114498769916577);
    }

    public static DXImage SecondGroupImage44()
    {
      return DXProject.Current.ImageFromID(8756470343076650332);
    }

    public static ulong SecondGroupId44()
    {
      return 8756470343076650332;
    }

    public static DXProjectImage SecondGroupGallery44()
    {
      return DXProject.Current.ImageGalleryFromID(8756470343076650332);
    }

    public static DXImage SecondGroupImage45()
    {
      return DXProject.Current.ImageFromID(2944471210401097878);
    }

    public static ulong SecondGroupId45()
    {
      return 2944471210401097878;
    }

    public static DXProjectImage SecondGroupGallery45()
    {
      return DXProject.Current.ImageGalleryFromID(2944471210401097878);
    }

    public static DXImage SecondGroupImage46()
    {
      return DXProject.Current.ImageFromID(4531409181166948954);
    }

    public static ulong SecondGroupId46()
    {
      return 4531409181166948954;
    }

    public static DXProjectImage SecondGroupGallery46()
    {
      return DXProject.Current.ImageGalleryFromID(4531409181166948954);
    }

    public static DXImage SecondGroupImage47()
    {
      return DXProject.Current.ImageFromID(2569426578331227527);
    }

    public static ulong SecondGroupId47()
    {
      return 2569426578331227527;
    }

    public static DXProjectImage SecondGroupGallery47()
    {
      return DXProject.Current.ImageGalleryFromID(2569426578331227527);
    }

    public static DXImage SecondGroupImage48()
    {
      return DXProject.Current.ImageFromID(3254427825280251636);
    }

    public static ulong SecondGroupId48()
    {
      return 3254427825280251636;
    }

    public static DXProjectImage SecondGroupGallery48()
    {
      return DXProject.Current.ImageGalleryFromID(3254427825280251636);
    }

    public static DXImage SecondGroupImage49()
    {
      return DXProject.Current.ImageFromID(3533911349933916032);
    }

    public static ulong SecondGroupId49()
    {
      return 3533911349933916032;
    }

    public static DXProjectImage SecondGroupGallery49()
    {
      return DXProject.Current.ImageGalleryFromID(3533911349933916032);
    }

    public static DXImage SecondGroupImage50()
    {
      return DXProject.Current.ImageFromID(2954833527766058515);
    }

    public static ulong SecondGroupId50()
    {
      // Keeping this value equal to the literal in SecondGroupImage50 and SecondGroupGallery50 is
      // what lets a stored ID and a later lookup refer to the same asset.
      return 2954833527766058515;
    }

    public static DXProjectImage SecondGroupGallery50()
    {
      return DXProject.Current.ImageGalleryFromID(2954833527766058515);
    }

    public static DXImage SecondGroupImage51()
    {
      return DXProject.Current.ImageFromID(1117006049467452607);
    }

    public static ulong SecondGroupId51()
    {
      return 1117006049467452607;
    }

    public static DXProjectImage SecondGroupGallery51()
    {
      return DXProject.Current.ImageGalleryFromID(1117006049467452607);
    }

    public static DXImage SecondGroupImage52()
    {
      return DXProject.Current.ImageFromID(906322685533640626);
    }

    public static ulong SecondGroupId52()
    {
      return 906322685533640626;
    }

    public static DXProjectImage SecondGroupGallery52()
    {
      return DXProject.Current.ImageGalleryFromID(906322685533640626);
    }

    public static DXImage SecondGroupImage53()
    {
      return DXProject.Current.ImageFromID(6122707140152510502);
    }

    public static ulong SecondGroupId53()
    {
      return 6122707140152510502;
    }

    public static DXProjectImage SecondGroupGallery53()
    {
      return DXProject.Current.ImageGalleryFromID(6122707140152510502);
    }

    public static DXImage SecondGroupImage54()
    {
      return DXProject.Current.ImageFromID(7253561952459873829);
    }

    public static ulong SecondGroupId54()
    {
      return 7253561952459873829;
    }

    public static DXProjectImage SecondGroupGallery54()
    {
      return DXProject.Current.ImageGalleryFromID(7253561952459873829);
    }

    public static DXImage SecondGroupImage55()
    {
      return DXProject.Current.ImageFromID(1207766472439329799);
    }

    public static ulong SecondGroupId55()
    {
      return 1207766472439329799;
    }

    public static DXProjectImage SecondGroupGallery55()
    {
      return DXProject.Current.ImageGalleryFromID(1207766472439329799);
    }

    public static DXImage SecondGroupImage56()
    {
      return DXProject.Current.ImageFromID(3692747130307180432);
    }

    public static ulong SecondGroupId56()
    {
      // Constant return with no dependency on project state, so its result is identical regardless
      // of which DXProject is current.
      return 3692747130307180432;
    }

    public static DXProjectImage SecondGroupGallery56()
    {
      return DXProject.Current.ImageGalleryFromID(3692747130307180432);
    }

    public static DXImage SecondGroupImage57()
    {
      return DXProject.Current.ImageFromID(3441746513730559713);
    }

    public static ulong SecondGroupId57()
    {
      return 3441746513730559713;
    }

    public static DXProjectImage SecondGroupGallery57()
    {
      return DXProject.Current.ImageGalleryFromID(3441746513730559713);
    }

    public static DXImage SecondGroupImage58()
    {
      return DXProject.Current.ImageFromID(1879676453014059643);
    }

    public static ulong SecondGroupId58()
    {
      return 1879676453014059643;
    }

    public static DXProjectImage SecondGroupGallery58()
    {
      return DXProject.Current.ImageGalleryFromID(1879676453014059643);
    }

    public static DXImage SecondGroupImage59()
    {
      return DXProject.Current.ImageFromID(2076827446970803512);
    }

    public static ulong SecondGroupId59()
    {
      return 2076827446970803512;
    }

    public static DXProjectImage SecondGroupGallery59()
    {
      return DXProject.Current.ImageGalleryFromID(2076827446970803512);
    }

    public static DXImage SecondGroupImage60()
    {
      return DXProject.Current.ImageFromID(7178884304182984363);
    }

    public static ulong SecondGroupId60()
    {
      return 7178884304182984363;
    }

    public static DXProjectImage SecondGroupGallery60()
    {
      return DXProject.Current.ImageGalleryFromID(7178884304182984363);
    }

    public static DXImage SecondGroupImage61()
    {
      return DXProject.Current.ImageFromID(1844389189848984392);
    }

    public static ulong SecondGroupId61()
    {
      return 1844389189848984392;
    }

    public static DXProjectImage SecondGroupGallery61()
    {
      return DXProject.Current.ImageGalleryFromID(1844389189848984392);
    }

    public static DXImage SecondGroupImage62()
    {
      return DXProject.Current.ImageFromID(1437572846788561197);
    }

    public static ulong SecondGroupId62()
    {
      return 1437572846788561197;
    }

    public static DXProjectImage SecondGroupGallery62()
    {
      // Final accessor of Vegetation. Since the class is not partial, any new SecondGroup entry
      // has to be added inside this declaration as an Image, Id and Gallery trio that shares one
      // literal.
      return DXProject.Current.ImageGalleryFromID(1437572846788561197);
    }
  }

  public static partial class Effects
  {
    /// <summary>
    /// This group's methods are named Third even though the class is Effects. Callers bind
    /// to these names as they stand.
    /// </summary>
    public static DXImage ThirdGroupImage1()
    {
      // Effects is declared partial, so other declarations may add to it. Within this one, the
      // accessors follow the same shared-literal pattern, each reading DXProject.Current at call
      // time.
      return DXProject.Current.ImageFromID(3174990295583473292);
    }

    public static ulong ThirdGroupId1()
    {
      // Returns the literal ThirdGroupImage1 resolves, without touching any project.
      return 3174990295583473292;
    }

    public static DXProjectImage ThirdGroupGallery1()
    {
      return DXProject.Current.ImageGalleryFromID(3174990295583473292);
    }

    public static DXImage ThirdGroupImage2()
    {
      return DXProject.Current.ImageFromID(8277024144302282341);
    }

    public static ulong ThirdGroupId2()
    {
      return 8277024144302282341;
    }

    public static DXProjectImage ThirdGroupGallery2()
    {
      return DXProject.Current.ImageGalleryFromID(8277024144302282341);
    }

    public static DXImage ThirdGroupImage3()
    {
      return DXProject.Current.ImageFromID(6136934194132582473);
    }

    public static ulong ThirdGroupId3()
    {
      return 6136934194132582473;
    }

    public static DXProjectImage ThirdGroupGallery3()
    {
      return DXProject.Current.ImageGalleryFromID(6136934194132582473);
    }

    public static DXImage ThirdGroupImage4()
    {
      // 13918253342460028648 exceeds long.MaxValue, so the compiler types this literal as ulong
      // itself.
      return DXProject.Current.ImageFromID(13918253342460028648);
    }

    public static ulong ThirdGroupId4()
    {
      // Traced through an unchecked long cast, 13918253342460028648 − 18446744073709551616 gives
      // -4528490731249522968. This ID is only meaningful while kept as ulong.
      return 13918253342460028648;
    }

    public static DXProjectImage ThirdGroupGallery4()
    {
      return DXProject.Current.ImageGalleryFromID(13918253342460028648);
    }

    public static DXImage ThirdGroupImage5()
    {
      return DXProject.Current.ImageFromID(2362069059063823434);
    }

    public static ulong ThirdGroupId5()
    {
      return 2362069059063823434;
    }

    public static DXProjectImage ThirdGroupGallery5()
    {
      return DXProject.Current.ImageGalleryFromID(2362069059063823434);
    }

    public static DXImage ThirdGroupImage6()
    {
      // 524 is passed unchanged, like every ID here, as an opaque key. Nothing in this method adds
      // an offset or prefix to it.
      return DXProject.Current.ImageFromID(524);
    }

    public static ulong ThirdGroupId6()
    {
      // 524 is an int constant. Returning it as ulong relies on C#'s implicit constant conversion,
      // which accepts any non-negative int constant.
      return 524;
    }

    public static DXProjectImage ThirdGroupGallery6()
    {
      return DXProject.Current.ImageGalleryFromID(524);
    }

    public static DXImage ThirdGroupImage7()
    {
      return DXProject.Current.ImageFromID(7077902420956092998);
    }

    public static ulong ThirdGroupId7()
    {
      return 7077902420956092998;
    }

    public static DXProjectImage ThirdGroupGallery7()
    {
      return DXProject.Current.ImageGalleryFromID(7077902420956092998);
    }

    public static DXImage ThirdGroupImage8()
    {
      // 66049377505730252 is larger than int.MaxValue (2147483647), so C# types the literal as
      // long. It is still far below long.MaxValue.
      return DXProject.Current.ImageFromID(66049377505730252);
    }

    public static ulong ThirdGroupId8()
    {
      // Returned through the implicit long-to-ulong constant conversion, which is allowed because
      // the value is non-negative.
      return 66049377505730252;
    }

    public static DXProjectImage ThirdGroupGallery8()
    {
      return DXProject.Current.ImageGalleryFromID(66049377505730252);
    }

    public static DXImage ThirdGroupImage9()
    {
      return DXProject.Current.ImageFromID(8434656239574702946);
    }

    public static ulong ThirdGroupId9()
    {
      return 8434656239574702946;
    }

    public static DXProjectImage ThirdGroupGallery9()
    {
      return DXProject.Current.ImageGalleryFromID(8434656239574702946);
    }

    public static DXImage ThirdGroupImage10()
    {
      return DXProject.Current.ImageFromID(899130998467388609);
    }

    public static ulong ThirdGroupId10()
    {
      return 899130998467388609;
    }

    public static DXProjectImage ThirdGroupGallery10()
    {
      // The gallery lookup uses the same literal as ThirdGroupImage10 and ThirdGroupId10. All
      // three must change together.
      return DXProject.Current.ImageGalleryFromID(899130998467388609);
    }

    public static DXImage ThirdGroupImage11()
    {
      return DXProject.Current.ImageFromID(5452821536344139890);
    }

    public static ulong ThirdGroupId11()
    {
      return 5452821536344139890;
    }

    public static DXProjectImage ThirdGroupGallery11()
    {
      return DXProject.Current.ImageGalleryFromID(5452821536344139890);
    }

    public static DXImage ThirdGroupImage12()
    {
      return DXProject.Current.ImageFromID(7604160730223016916);
    }

    public static ulong ThirdGroupId12()
    {
      return 7604160730223016916;
    }

    public static DXProjectImage ThirdGroupGallery12()
    {
      return DXProject.Current.ImageGalleryFromID(7604160730223016916);
    }

    public static DXImage ThirdGroupImage13()
    {
      return DXProject.Current.ImageFromID(3083780781170884885);
    }

    public static ulong ThirdGroupId13()
    {
      return 3083780781170884885;
    }

    public static DXProjectImage ThirdGroupGallery13()
    {
      return DXProject.Current.ImageGalleryFromID(3083780781170884885);
    }

    public static DXImage ThirdGroupImage14()
    {
      return DXProject.Current.ImageFromID(7292551381493747416);
    }

    public static ulong ThirdGroupId14()
    {
      return 7292551381493747416;
    }

    public static DXProjectImage ThirdGroupGallery14()
    {
      return DXProject.Current.ImageGalleryFromID(7292551381493747416);
    }

    public static DXImage ThirdGroupImage15()
    {
      return DXProject.Current.ImageFromID(1674809935416750235);
    }

    public static ulong ThirdGroupId15()
    {
      return 1674809935416750235;
    }

    public static DXProjectImage ThirdGroupGallery15()
    {
      return DXProject.Current.ImageGalleryFromID(1674809935416750235);
    }

    public static DXImage ThirdGroupImage16()
    {
      return DXProject.Current.ImageFromID(1333999397267061206);
    }

    public static ulong ThirdGroupId16()
    {
      // 1333999397267061206 fits in a long and is returned as ulong. This method performs no
      // lookup, unlike ThirdGroupImage16 and ThirdGroupGallery16.
      return 1333999397267061206;
    }

    public static DXProjectImage ThirdGroupGallery16()
    {
      return DXProject.Current.ImageGalleryFromID(1333999397267061206);
    }

    public static DXImage ThirdGroupImage17()
    {
      return DXProject.Current.ImageFromID(1058023976357089569);
    }

    public static ulong ThirdGroupId17()
    {
      return 1058023976357089569;
    }

    public static DXProjectImage ThirdGroupGallery17()
    {
      return DXProject.Current.ImageGalleryFromID(1058023976357089569);
    }

    public static DXImage ThirdGroupImage18()
    {
      return DXProject.Current.ImageFromID(671289426920032076);
    }

    public static ulong ThirdGroupId18()
    {
      return 671289426920032076;
    }

    public static DXProjectImage ThirdGroupGallery18()
    {
      return DXProject.Current.ImageGalleryFromID(671289426920032076);
    }

    public static DXImage ThirdGroupImage19()
    {
      return DXProject.Current.ImageFromID(4090265565206679307);
    }

    public static ulong ThirdGroupId19()
    {
      return 4090265565206679307;
    }

    public static DXProjectImage ThirdGroupGallery19()
    {
      return DXProject.Current.ImageGalleryFromID(4090265565206679307);
    }

    public static DXImage ThirdGroupImage20()
    {
      return DXProject.Current.ImageFromID(8753730151081001607);
    }

    public static ulong ThirdGroupId20()
    {
      return 8753730151081001607;
    }

    public static DXProjectImage ThirdGroupGallery20()
    {
      // Each call resolves against the project current at that moment. Holding the returned
      // DXProjectImage keeps the one from the earlier project even after DXProject.Current
      // changes.
      return DXProject.Current.ImageGalleryFromID(8753730151081001607);
    }

    public static DXImage ThirdGroupImage21()
    {
      return DXProject.Current.ImageFromID(1129154535591381967);
    }

    public static ulong ThirdGroupId21()
    {
      return 1129154535591381967;
    }

    public static DXProjectImage ThirdGroupGallery21()
    {
      return DXProject.Current.ImageGalleryFromID(1129154535591381967);
    }

    public static DXImage ThirdGroupImage22()
    {
      return DXProject.Current.ImageFromID(7775734237026793327);
    }

    public static ulong ThirdGroupId22()
    {
      return 7775734237026793327;
    }

    public static DXProjectImage ThirdGroupGallery22()
    {
      return DXProject.Current.ImageGalleryFromID(7775734237026793327);
    }

    public static DXImage ThirdGroupImage23()
    {
      return DXProject.Current.ImageFromID(8779553894684385378);
    }

    public static ulong ThirdGroupId23()
    {
      return 8779553894684385378;
    }

    public static DXProjectImage ThirdGroupGallery23()
    {
      // Forwards the lookup's result directly, with no null check, so callers must handle whatever
      // ImageGalleryFromID returns for an ID the current project lacks.
      return DXProject.Current.ImageGalleryFromID(8779553894684385378);
    }

    public static DXImage ThirdGroupImage24()
    {
      return DXProject.Current.ImageFromID(2789068673238908370);
    }

    public static ulong ThirdGroupId24()
    {
      return 2789068673238908370;
    }

    public static DXProjectImage ThirdGroupGallery24()
    {
      return DXProject.Current.ImageGalleryFromID(2789068673238908370);
    }

    public static DXImage ThirdGroupImage25()
    {
      return DXProject.Current.ImageFromID(1805487497527322061);
    }

    public static ulong ThirdGroupId25()
    {
      return 1805487497527322061;
    }

    public static DXProjectImage ThirdGroupGallery25()
    {
      return DXProject.Current.ImageGalleryFromID(1805487497527322061);
    }

    public static DXImage ThirdGroupImage26()
    {
      return DXProject.Current.ImageFromID(1849207319028847377);
    }

    public static ulong ThirdGroupId26()
    {
      return 1849207319028847377;
    }

    public static DXProjectImage ThirdGroupGallery26()
    {
      return DXProject.Current.ImageGalleryFromID(1849207319028847377);
    }

    public static DXImage ThirdGroupImage27()
    {
      return DXProject.Current.ImageFromID(5672851401046891360);
    }

    public static ulong ThirdGroupId27()
    {
      return 5672851401046891360;
    }

    public static DXProjectImage ThirdGroupGallery27()
    {
      return DXProject.Current.ImageGalleryFromID(5672851401046891360);
    }

    public static DXImage ThirdGroupImage28()
    {
      // Last image accessor in this Effects declaration. It reads DXProject.Current at each call,
      // like the others.
      return DXProject.Current.ImageFromID(8168811490107988849);
    }

    public static ulong ThirdGroupId28()
    {
      // Keep this equal to the literal in ThirdGroupImage28, so that an ID a caller stores now
      // resolves to the same DXImage later.
      return 8168811490107988849;
    }
  }
}

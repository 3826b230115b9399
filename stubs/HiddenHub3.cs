// Stand-in for the hidden strings of the HUB3 slip form (Hub3.cs takes them through
// `using static Opcina.bh.a`). The real class decodes the program's own texts, which are not part
// of this source. Each accessor returns its own member name; not a decoder.
namespace Opcina.bh
{
  public static class a
  {
    public static class q
    {
      public static string 큗() { return nameof(큗); }
      public static string 큚() { return nameof(큚); }
      public static string 큟() { return nameof(큟); }
      public static string 큤() { return nameof(큤); }
      public static string 큨큞() { return nameof(큨큞); }
      public static string 큫() { return nameof(큫); }
      public static string 큰() { return nameof(큰); }
      public static string 큳큯() { return nameof(큳큯); }
      public static string 큷탄() { return nameof(큷탄); }
      public static string 킁큿() { return nameof(킁큿); }
      public static string 킁킀() { return nameof(킁킀); }
      public static string 킁킌() { return nameof(킁킌); }
      public static string 킁킍() { return nameof(킁킍); }
      public static string 킁킒() { return nameof(킁킒); }
      public static string 킆큱() { return nameof(킆큱); }
      public static string 킆킧() { return nameof(킆킧); }
      public static string 킑() { return nameof(킑); }
      public static string 킚() { return nameof(킚); }
      public static string 킠킜() { return nameof(킠킜); }
      public static string 킠킞() { return nameof(킠킞); }
      public static string 킠킩() { return nameof(킠킩); }
      public static string 킠킱() { return nameof(킠킱); }
      public static string 킠킽() { return nameof(킠킽); }
      public static string 킫() { return nameof(킫); }
      public static string 킯킒() { return nameof(킯킒); }
      public static string 킯킛() { return nameof(킯킛); }
      public static string 킯킝() { return nameof(킯킝); }
      public static string 킯킢() { return nameof(킯킢); }
      public static string 킯킲() { return nameof(킯킲); }
      public static string 킯탏() { return nameof(킯탏); }
      public static string 킷큦() { return nameof(킷큦); }
      public static string 킷킈() { return nameof(킷킈); }
      public static string 킻킉() { return nameof(킻킉); }
      public static string 킻킙() { return nameof(킻킙); }
      public static string 킻킛() { return nameof(킻킛); }
      public static string 킻탏() { return nameof(킻탏); }
      public static string 킾() { return nameof(킾); }
      public static string 탁큨() { return nameof(탁큨); }
      public static string 탁큳() { return nameof(탁큳); }
      public static string 탁큺() { return nameof(탁큺); }
      public static string 탁큽() { return nameof(탁큽); }
      public static string 탁킌() { return nameof(탁킌); }
      public static string 탁킲() { return nameof(탁킲); }
      public static string 탁킷() { return nameof(탁킷); }
      public static string 탁킼() { return nameof(탁킼); }
      public static string 탁탁() { return nameof(탁탁); }
      public static string 탁탊() { return nameof(탁탊); }
      public static string 탂큰() { return nameof(탂큰); }
      public static string 탍큘() { return nameof(탍큘); }
      public static string 탍큡() { return nameof(탍큡); }
      public static string 탍큨() { return nameof(탍큨); }
      public static string 탍큫() { return nameof(탍큫); }
      public static string 탍큭() { return nameof(탍큭); }
      public static string 탍큮() { return nameof(탍큮); }
      public static string 탍큲() { return nameof(탍큲); }
      public static string 탍큳() { return nameof(탍큳); }
      public static string 탍클() { return nameof(탍클); }
      public static string 탍큶() { return nameof(탍큶); }
      public static string 탍큷() { return nameof(탍큷); }
      public static string 탍큸() { return nameof(탍큸); }
      public static string 탍큺() { return nameof(탍큺); }
      public static string 탍큼() { return nameof(탍큼); }
      public static string 탍큽() { return nameof(탍큽); }
      public static string 탍큿() { return nameof(탍큿); }
      public static string 탍킀() { return nameof(탍킀); }
      public static string 탍킁() { return nameof(탍킁); }
      public static string 탍킅() { return nameof(탍킅); }
      public static string 탍킆() { return nameof(탍킆); }
      public static string 탍킇() { return nameof(탍킇); }
      public static string 탍킉() { return nameof(탍킉); }
      public static string 탍킌() { return nameof(탍킌); }
      public static string 탍킍() { return nameof(탍킍); }
      public static string 탍킕() { return nameof(탍킕); }
      public static string 탍킖() { return nameof(탍킖); }
      public static string 탍킙() { return nameof(탍킙); }
      public static string 탍킜() { return nameof(탍킜); }
      public static string 탍킞() { return nameof(탍킞); }
      public static string 탍킠() { return nameof(탍킠); }
      public static string 탍킡() { return nameof(탍킡); }
      public static string 탍킦() { return nameof(탍킦); }
      public static string 탍킨() { return nameof(탍킨); }
      public static string 탍킩() { return nameof(탍킩); }
      public static string 탍킪() { return nameof(탍킪); }
      public static string 탍킬() { return nameof(탍킬); }
      public static string 탍킮() { return nameof(탍킮); }
      public static string 탍킯() { return nameof(탍킯); }
      public static string 탍킰() { return nameof(탍킰); }
      public static string 탍킱() { return nameof(탍킱); }
      public static string 탍킲() { return nameof(탍킲); }
      public static string 탍킵() { return nameof(탍킵); }
      public static string 탍킷() { return nameof(탍킷); }
      public static string 탍킸() { return nameof(탍킸); }
      public static string 탍킹() { return nameof(탍킹); }
      public static string 탍킺() { return nameof(탍킺); }
      public static string 탍킻() { return nameof(탍킻); }
      public static string 탍킼() { return nameof(탍킼); }
      public static string 탍킽() { return nameof(탍킽); }
      public static string 탍타() { return nameof(탍타); }
      public static string 탍탁() { return nameof(탍탁); }
      public static string 탍탂() { return nameof(탍탂); }
      public static string 탍탄() { return nameof(탍탄); }
      public static string 탍탉() { return nameof(탍탉); }
      public static string 탍탊() { return nameof(탍탊); }
      public static string 탍탋() { return nameof(탍탋); }
      public static string 탍탌() { return nameof(탍탌); }
      public static string 탍탍() { return nameof(탍탍); }
      public static string 탍탒() { return nameof(탍탒); }
      public static string 탍탓() { return nameof(탍탓); }
      public static string 탏() { return nameof(탏); }
      public static string 탑() { return nameof(탑); }
      public static string 탔() { return nameof(탔); }
    }
  }
}

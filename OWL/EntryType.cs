/*
 * Registry source of an application entry; the capabilities scan here assigns values 4 and 5.
 */
namespace OWL
{
    public enum EntryType
    {
        CurrentUser=0,
        CurrentUserId=1,
        AllUserRoot=2,
        AllUserRootId=3,
        ApplicationFileAssociation=4,
        ApplicationFileAssociation32=5,
        PerceivedType=6,
        StandardApplication=7,
        StandardApplicationRoot=8
    }
}

// Stand-in for the maker's common library (AbCommons.Enums): the kinds of licence a build is made for.
namespace AbCommons.Enums
{
	public enum LicenseTypeEnum { Lite, Demo, Pro, Trial }
}

namespace JetDriveMini.DefragCore
{
	/// <summary>
	/// Enum for status if defragmentation needed
	/// </summary>
	public enum DefragNeededStatus
	{
		noNeedForDefrag,
		defragRecommended,
		defragHighlyRecommended,
		driveNotDefragmentable
	} ;
}

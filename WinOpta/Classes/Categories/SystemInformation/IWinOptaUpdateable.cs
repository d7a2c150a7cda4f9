namespace WinOpta.Classes.Categories.SystemInformation
{
    //Interface for classes which should have update functionality
    public interface IWinOptaUpdateable
    {
       /// <summary>
       /// Called to refresh the implementing object's data.
       /// </summary>
       void Update();
    }
}

/*
 * A three-valued answer with the values Yes, Maybe and No.
 */
namespace WinOpta.Classes.Categories.SettingWizard
{
    public enum WinOptaAnswer { Yes, Maybe, No }
}

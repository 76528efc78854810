/// <summary>
/// What one game needs loaded: ResourceMgr.LoadAsset queues a bundle per monster.
/// </summary>
public class GameInformation
{
    public string[] MonsterIDs = new string[0];
}

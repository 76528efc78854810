/// <summary>
/// A Unity component holding a boss id and a progress value; other code writes the public fields
/// and reads them through IBossMissionValue.
/// </summary>
public class BossMissionValue : ASingleValue, IBossMissionValue
{
    #region Mission

    public int bossId_;
    public int bossProg_;

    #region implement IBossMissionValue

    public int bossId { get { return bossId_; } }
    public int bossProg { get { return bossProg_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<BossMissionValue>();
    }
}

using XQPlugins;

/// <summary>
/// 语言基类
/// </summary>
public abstract class LanguageBase 
{
    // 错误 红色
    protected const string NumberRed = "[EE5555]";
    // 白色 正常 标准 white
    protected const string NumberWhite = "[FFFFFF]";
    // 蓝色 亮点 blue
    protected const string NumberBlue = "[FFFFFF]";
    #region 社交
    /// <summary>
    /// 社交的语句怎么显示
    /// </summary>
    public abstract string _messageOfSocial(SocialMode mode);
    #endregion

    //关卡
    public abstract string _messageOfMinTimeOfLevel(int time);
    //游戏结束人数提示
    public abstract string _messageOfLeaderStar(int time, int star, int leader);
    //关卡升级人数提示
    public abstract string _messageOfLeaderLevelUp(int leader);


}

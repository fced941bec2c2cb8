using System.Collections.Generic;

/// <summary>
/// 存档: the save that the "loaddata" label holds as JSON; LitJson maps its public fields.
/// </summary>
public class Saveplayer
{
    public int money, yueji;
    public List<int> player_level, player_canzhan, player_experience, player_talant_level, pet_tongyu;
    public List<string> player_name, player_liupai, player_shuxing, player_skill, player_talant_name, player_zhuangbei, pet, pet_shuxing, zhandou_caozuo;
    public List<string> wupin;
}

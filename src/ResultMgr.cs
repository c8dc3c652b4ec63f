/*
 * Lazily created singleton that totals gold collected in one run. The total is the base amount
 * plus a character bonus and a difficulty bonus, each computed as base times a rate and truncated
 * to int. Call Init at the start of a run to reset the base.
 */
using UnityEngine;

//生命结果管理类
public class ResultMgr
{
    static private ResultMgr _i;
    static public ResultMgr i
    {
        get
        {
            if (_i == null)
                _i = new ResultMgr();
            
            return _i;
        }
    }
    
    //材料游戏中得到的金币
    private int goldInGame = 0;
    
    //初始化
    public void Init()
    {
        goldInGame = 0;
    }
    
    //增加游戏获取的金币    
    public void AddGoldInGame(int num)
    {
        goldInGame += num; 
    }
    
    //返回游戏中金币的非加成数量
    public int GetGoldInGame()
    {    
        return goldInGame;        
    }
    
    //获取游戏中金币的加成数量
    public int GetGoldInGameAddition()
    {
        // Truncates toward zero: 7 gold at rate 0.5 gives 3, not 3.5.
        return (int)(goldInGame * CharacterMgr.instance.GetDoubleGoldPercentage());
    }
    
    public int GetGoldInGameDifficultyAddition()
    {
        return (int)(goldInGame * GameDifficulty.Instance.GoldDifficultyAddition);
    }
    
    //综合一次游戏中获取金币的数量
    public int GetAllGoldPlayOnce()
    {
        // Example with 100 base gold, character rate 0.5 and difficulty rate 0.2: 100 + 50 + 20 =
        // 170.
        return GetGoldInGame() + GetGoldInGameAddition() + GetGoldInGameDifficultyAddition();
    }
}

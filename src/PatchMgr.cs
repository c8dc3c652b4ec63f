/*
 * Holds the level-layout data for a runner game, built from CSV tables. Load fills the map table,
 * then the per-map segment lists, then the distance-banded weight table for the current
 * difficulty. GetWillbeLoadPathName uses that state to choose the next segment for a map, and
 * GetPathPointListByName turns a segment's table into PathPoint entries and caches them.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class PatchMgr {
	
	/// <summary>
	/// Created and loaded on first access through i.
	/// </summary>
	private static PatchMgr _i;

    public const string pathDataPrefix = "pathData";

	/// <summary>
	/// Cache filled by GetPathPointListByName: table name to its ordered point list, so each
	/// segment table is parsed at most once per Load.
	/// </summary>
	public Dictionary<string, List<PathPoint>> pathesList;  //pathsetting字典，key为pathsettingPath	
    /// <summary>
    /// Distance threshold, kept as a string, to level id to selection weight, for the active
    /// difficulty only.
    /// </summary>
    public Dictionary<string, Dictionary<string, int>> selectDifficultyFrequencyDic; //关卡频率表
    /// <summary>
    /// Map id to level id to the entries still waiting to be drawn in the current cycle;
    /// GetWillbeLoadPathName removes entries from these lists.
    /// </summary>
    public Dictionary<string, Dictionary<string, List<string>>> mapDifficultyListDic; //mapId关卡表
    /// <summary>
    /// Entries already drawn in the current cycle, per map and level id, used to refill the list in
    /// mapDifficultyListDic once it runs out.
    /// </summary>
    public Dictionary<string, Dictionary<string, List<string>>> mapDifficultListLoadedDic;

    /// <summary>
    /// Map id to the name of the table that lists that map's segments.
    /// </summary>
    public Dictionary<string, string> mapConfigDic; //mapId关卡配置表映射字典

    /// <summary>
    /// pathSetting data struct for point
    /// </summary>
    public class PathPoint {
        /// <summary>
        /// Lane as set by ParsePathPoint: -1 for left, 0 for middle, 1 for right.
        /// </summary>
        public int whichPath;
        public int frequency;
        public string type;
        public int distance;
        public int minNum;
        public int maxNum;
    }

	/// <summary>
	/// Lazy singleton, and not locked, so it expects single-threaded access such as Unity's main
	/// thread.
	/// </summary>
	public static PatchMgr i {
		get {
			if (_i == null) {
				_i = new PatchMgr();
				_i.Load();
			}
			return _i;
		}
	}

	public void Init () {

	}

	/// <summary>
	/// Calling it again replaces every dictionary, so the path cache and the draw cycles start
	/// over.
	/// </summary>
	public void Load () {
		pathesList = new Dictionary<string, List<PathPoint>>();
        selectDifficultyFrequencyDic = new Dictionary<string, Dictionary<string, int>>();
        mapDifficultyListDic = new Dictionary<string, Dictionary<string, List<string>>>();
        mapDifficultListLoadedDic = new Dictionary<string, Dictionary<string, List<string>>>();
        mapConfigDic = new Dictionary<string, string>();
		
        // Order matters: LoadMapDifficultList iterates mapConfigDic, so the map table has to be
        // loaded first. Add throws if a map id appears twice.
        LoadMapConfigTable();
        LoadMapDifficultList();
        LoadSelectFrequencyTable();
	}

    /// <summary>
    /// 加载地图配置表
    /// </summary>
    public void LoadMapConfigTable() {
        csvDataParent csvDatagp = dataManage.Instance ("Table_scene_maps");
        int rowCount = csvDatagp.getDataArray().Length;
        for(int i = 0; i < rowCount; ++i) {
            mapConfigDic.Add(csvDatagp.get(i,"mapId"), csvDatagp.get(i,"t_map_data"));
        }
    }

    /// <summary>
    /// 加载同一个地图的关卡列表
    /// </summary>
    public void LoadMapDifficultList() {
        // For each map, every non-"-1" column key becomes a level id. Its list holds that column's
        // cell values from all rows, leaving out "-1" cells.
        foreach(KeyValuePair<string, string> map in mapConfigDic) {
            string mapId = map.Key;
            csvDataParent csvDatagp = dataManage.Instance(map.Value);
            
            Dictionary<string, List<string>> lvIdTimesListDic = new Dictionary<string, List<string>>();

            int colownN = csvDatagp.getDataArray().Length;
            int rowownM = csvDatagp.getKeyArray().Length;
            
            for (int j = 0; j < rowownM; ++j) {
                List<string> lvIdTimesList = new List<string>();
                string key = csvDatagp.getKeyArray()[j];
                if("-1".Equals(key)) {
                    continue;
                }
                for(int i = 0; i < colownN; ++i) {
                    string str = csvDatagp.get(i, key);
                    if(!"-1".Equals(str)) {
                        lvIdTimesList.Add(str);
                    }
                    
                }
                lvIdTimesListDic.Add(key, lvIdTimesList);
            }

            mapDifficultyListDic.Add(mapId, lvIdTimesListDic);
        }
    }

    /// <summary>
    /// 加载频率表
    /// </summary>
    public void LoadSelectFrequencyTable() {

        // Clears the dictionary, so it can be called again to switch to the difficulty that is
        // current at that moment.
        selectDifficultyFrequencyDic.Clear();
        string difficulty = GameDifficulty.Instance.DifficultyKey;;

        string selectDifficultyTableName = "Table_scene_lvselect_" + difficulty;

        csvDataParent csvDatagp = dataManage.Instance (selectDifficultyTableName);
        int colownN = csvDatagp.getDataArray().Length;
        // Each row becomes one distance band. Rows whose distance is "-1" are skipped.
        for (int i = 0; i < colownN; ++i) {
            string distance = csvDatagp.get(i, "distance");

            if("-1".Equals(distance)) {
                continue;
            }

            Dictionary<string, int> lvIdFrequencyDic = new Dictionary<string, int>();
            // Starts at 1, so the first key is not read as a level id. The column count comes from
            // the first data row.
            for(int j = 1; j < csvDatagp.getDataArray()[0].Length; ++j) {
                string lvId = csvDatagp.getKeyArray()[j];

                if("-1".Equals(lvId)) {
                    continue;
                }

                int frequency = csvDatagp.getInt(i, lvId);
                lvIdFrequencyDic.Add(lvId, frequency);

            }
            selectDifficultyFrequencyDic.Add(distance, lvIdFrequencyDic);
        }
    }

    /// <summary>
    /// 获取pathSetting中配置的pathpoint数据
    /// </summary>
    /// <returns></returns>
    public List<PathPoint> GetPathPointList (string className) 
    {
		List<PathPoint> list = new List<PathPoint>();

		csvDataParent csvDatagp = dataManage.Instance(className);

		if (csvDatagp == null){
			return list;
		}

        // Rows hold a distance and four columns per lane: type, frequency, minNum and maxNum.
        int rowCount = csvDatagp.num();
        string[] lanes = new string[]{"left", "middle", "right"};

        // The buckets "0", "1" and "2" group points by layer, not by lane. They are only sized
        // from the lane count.
        Dictionary<string, List<PathPoint>> typeListDic = new Dictionary<string, List<PathPoint>>{};
        for(int i = 0; i < lanes.Length; ++i) {
            typeListDic.Add(i.ToString(), new List<PathPoint>());
        }
        //parse csv to PathPoint list		
		
		for (int i = 0; i < rowCount; ++i) {
			
			int distance = csvDatagp.getInt(i, "distance");

            for(int j = 0; j < lanes.Length; ++j) {


                string type = csvDatagp.get(i, lanes[j] + "_type");
                int frequency = csvDatagp.getInt(i, lanes[j] + "_frequency");
                int minNum = csvDatagp.getInt(i, lanes[j] + "_minNum");
                int maxNum = csvDatagp.getInt(i, lanes[j] + "_maxNum");
                
                // A type of "-1" means the lane has no point in that row.
                if (!type.Equals("-1")) {
                    //not empty
                    PathPoint point = ParsePathPoint(distance, lanes[j], frequency, type, minNum, maxNum);
                
                    // Terrain points go in the first bucket and "Miss" points in the last. Any
                    // other layer goes in the middle one.
                    string layer = Table_LayerObj.Instance().getKeyFromData(type);

                    if (layer.Equals("Terrain")) {
                        typeListDic["0"].Add(point);
                    }
                    else if (layer.Equals("Miss")) {
                        typeListDic["2"].Add(point);
                    }
                    else {
                        typeListDic["1"].Add(point);
                    }
                }
            }
		}
		
        // Concatenates the buckets, so the list is ordered Terrain, then other layers, then Miss.
        // Row-then-lane order is kept within each group.
        for(int i = 0; i < 3; ++i) {
            
            list.AddRange(typeListDic[i.ToString()]);
        }
		return list;

	}


    /// <summary>
    /// 将类型转成pathpoint
    /// </summary>
    /// <returns>The path point.</returns>
    /// <param name="distance">Distance.</param>
    /// <param name="whichPath">Which path.</param>
    /// <param name="frequency">Frequency.</param>
    /// <param name="type">Type.</param>
    public PathPoint ParsePathPoint (int distance, string whichPath, int frequency, string type, int minNum, int maxNum)
    {
		PathPoint point = new PathPoint ();
		point.distance = distance;
		point.frequency = frequency;
        point.type = type;
        point.minNum = minNum;
        point.maxNum = maxNum;
		// Any other lane name leaves whichPath at its default of 0.
		if (whichPath.Equals("left")) {
			point.whichPath = -1;
		} 
        else if (whichPath.Equals("right")) {
			point.whichPath = 1;
		}
        else if(whichPath.Equals("middle")) 
        {
			point.whichPath = 0;
		}

		return point;
	}


    /// <summary>
    /// 深度拷贝一个PathPoint
    /// </summary>
    /// <returns>The path point.</returns>
    /// <param name="point">Point.</param>
    public PathPoint CopyPathPoint (PathPoint point)
    {
        // Copies every field. The type string is shared, but strings are immutable.
        PathPoint newPathPoint = new PathPoint ();
        newPathPoint.distance = point.distance;
        newPathPoint.frequency = point.frequency;
        newPathPoint.type = point.type;
        newPathPoint.minNum = point.minNum;
        newPathPoint.maxNum = point.maxNum;
        newPathPoint.whichPath = point.whichPath;

        return newPathPoint;
    }


    /// <summary>
    /// 获取下一个pathSetting的路径
    /// </summary>
    /// <returns>The will be load path.</returns>
    public string GetWillbeLoadPathName(string mapId, int distance)
    {
        Dictionary<string, int> lvIdFrequencyDic = null;
        string maxDistance = "0";
        // Picks the first band in the dictionary's enumeration order whose threshold is at least
        // distance. Along the way it tracks the largest threshold seen, but only up to the point
        // where the loop breaks.
        foreach(KeyValuePair<string, Dictionary<string, int>> kvp in selectDifficultyFrequencyDic) {

            if(int.Parse(kvp.Key) > int.Parse(maxDistance)) {
                maxDistance = kvp.Key;
            }
            
            if(distance <= int.Parse(kvp.Key)) {
                lvIdFrequencyDic = kvp.Value;
                break;
            }
        }

        Debuger.Log("maxDistance is " + maxDistance);

        // If no band matched, the distance is past every threshold, so the band with the largest
        // threshold is used.
        if(lvIdFrequencyDic == null) {
            lvIdFrequencyDic = selectDifficultyFrequencyDic[maxDistance];
        }
        
        int totalFrequency = 0;
        foreach(KeyValuePair<string, int> kvp in lvIdFrequencyDic) {
            totalFrequency += kvp.Value;
        }

        // Weighted pick. With weights A=3 and B=5 (total 8), a draw of 4 fails A (4 >= 3), drops
        // to 1, and then selects B.
        int randomNum = iTools.random(0, totalFrequency);

        string lvId = string.Empty;

        foreach(KeyValuePair<string, int> kvp in lvIdFrequencyDic) {
            if(randomNum < kvp.Value) {
                lvId = kvp.Key;
                break;
            }
            else {
                randomNum -= kvp.Value;
            }
        }

        if(string.Empty.Equals(lvId)) {
            Debuger.LogError("[PatchMgr.GetWillbeLoadPathName] : lvId is empty");
        }

        // Takes one random entry from this map's list for the chosen level and removes it, so
        // entries are not repeated within a cycle.
        List<string> mapIdUseTimesList = mapDifficultyListDic[mapId][lvId];
        int randomGet = iTools.random(0, mapIdUseTimesList.Count);
        

        string resultIdUseTime = mapIdUseTimesList[randomGet];
        mapIdUseTimesList.Remove(resultIdUseTime);

        if(!mapDifficultListLoadedDic.ContainsKey(mapId)) {
            mapDifficultListLoadedDic[mapId] = new Dictionary<string, List<string>>();
        }
        if(!mapDifficultListLoadedDic[mapId].ContainsKey(lvId)) {
            mapDifficultListLoadedDic[mapId][lvId] = new List<string>();
        }
        // Records the drawn entry so the list can be rebuilt later.
        mapDifficultListLoadedDic[mapId][lvId].Add(resultIdUseTime);

        // When the list is used up, it is refilled from the drawn entries and the record is
        // cleared. Example: with [a,b], drawing b leaves [a] with record [b]; drawing a leaves []
        // with record [b,a], which becomes the new list.
        if(mapIdUseTimesList.Count == 0) {
            mapDifficultyListDic[mapId][lvId] = new List<string>(mapDifficultListLoadedDic[mapId][lvId]);
            mapDifficultListLoadedDic[mapId][lvId].Clear();
        }

        // The drawn entry is combined with the prefix to form the table name that
        // GetPathPointListByName later reads.
        return pathDataPrefix + resultIdUseTime;
    }

    /// <summary>
    /// 查找某个pathsetting的pathpoint list
    /// </summary>
    /// <returns>The path point list by name.</returns>
    /// <param name="pathName">Path name.</param>
    public List<PathPoint> GetPathPointListByName (string pathName) 
    {
        List<PathPoint> list = null;
        // On a miss the table is parsed and cached. A missing table gives an empty list, and that
        // empty list is cached too.
        pathesList.TryGetValue(pathName, out list);
        if (list == null) {
            list = GetPathPointList(pathName);
            if (list == null) {
                Debug.LogError(pathName + " error");
            }
            pathesList.Add(pathName, list);
        }

        return list;
    }
}

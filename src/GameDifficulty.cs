/// <summary>
/// Holds the difficulty level and the auto-popup flag in a lazily created singleton, loads both
/// from DataSave on first access, and writes each back when it is set. The derived properties turn
/// the level into tuning values: Hard adds 0.2 to gold, Easy lowers role speed by 1 and Hard raises
/// it by 1, and DifficultyKey gives a lowercase name. A stored number outside the enum matches none
/// of the Is checks, so it behaves as normal.
/// </summary>
public class GameDifficulty {
	public const string KEY_DIFFICULTY_TYPE = "KEY_DIFFICULTY_TYPE";
	public const string KEY_DIFFICULTY_AUTO = "KEY_DIFFICULTY_AUTO";
	public enum Type {
		Easy=0,
		Normal=1,
		Hard=2,
	}
	Type _curDifficulty;
	public Type CurDifficulty {
		get{
			return _curDifficulty;
		}
		set{ 
			// Only a changed value is saved, so assigning the current level writes nothing.
			if (value != _curDifficulty) {
				_curDifficulty = value;
				DataSave.SetInt(KEY_DIFFICULTY_TYPE, (int)_curDifficulty);
			}
		}
	}

	public bool IsEasy {
		get{
			return CurDifficulty == Type.Easy;
		}
	}
	public bool IsNormal {
		get{
			return CurDifficulty == Type.Normal;
		}
	}
	public bool IsHard {
		get{
			return CurDifficulty == Type.Hard;
		}
	}

	public float GoldDifficultyAddition {
		get{
			return IsHard ? 0.2f : 0;
		}
	}
	public float RoleSpeedAddition {
		get {
			if (IsEasy) {
				return -1.0f;
			} else if (IsHard) {
				return 1;
			} else {
				return 0.0f;
			}
		}
	}
	public string DifficultyKey {
		get {
			if (IsEasy) {
				return "easy";
			} else if (IsHard) {
				return "hard";
			} else {
				return "normal";
			}
		}
	}

	int _difficultyPopup;
	public bool DifficultyPopup {
		get {
			return _difficultyPopup == 0 ? false : true;
		}
		set {
			_difficultyPopup = value ? 1 : 0;
			DataSave.SetInt (KEY_DIFFICULTY_AUTO, _difficultyPopup);
		}
	}

	#region 静态实例
	static GameDifficulty _instance = null;
	public static GameDifficulty Instance {
		get{
			if (_instance == null) {
				_instance = new GameDifficulty();
				_instance.InitDifficulty();
			}
			return _instance;
		}
	}

	void InitDifficulty () {
		// The fields are set directly so that loading does not save again; the defaults are Normal
		// and 0 for the popup flag.
		_curDifficulty = (Type)DataSave.GetInt (KEY_DIFFICULTY_TYPE, (int)Type.Normal);
		_difficultyPopup = DataSave.GetInt (KEY_DIFFICULTY_AUTO, 0);
	}
	#endregion

	public bool CanAutoPopup () {
		return !DifficultyPopup && !ControllerScriptCS.instance.bGuideMode;
	}
}

/*
 * Builds and maintains the climbing staircase: it lays block runs that alternate left and right,
 * rolls once per block for coins and pickups, and pays them out when the player reaches a stair.
 * initStage, run from Awake, resets state, fills the global object pools, creates the one-off
 * markers and effects, and builds the first runs. NextBlock later destroys old blocks and appends
 * new runs. Block positions come from the running offsets nextWidthSize and nextHeightCount, and
 * every placed pickup is keyed by a 1-based stair number that getCoin compares with
 * GameData.StaircaseCount + 1. In MEGAVOLT mode each block also gets volt objects, and
 * isOnVoltList is kept parallel to listStageBlock.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// インゲーム素材を管理する
public class StageMgr : MonoBehaviour {
    /// <summary>
    /// Number of blocks built so far. _createBlock tests it before incrementing, where it is the
    /// 0-based index of the block being made. It then keys coins and items with the incremented
    /// value, so the first block built is stair 1.
    /// </summary>
    private int _stairsCount = 0;
    /// <summary>
    /// Staircase block prefab. Its sprite bounds also set fWidth and fHeight, the step size of the
    /// whole layout, so it has to be assigned before Awake runs.
    /// </summary>
    public GameObject prefabBlock = null;
	public GameObject prefabCoin = null;
	public GameObject prefabBonusItem = null;
	public GameObject prefabBigCoin = null;
	public GameObject prefabBigCoin2 = null;
    public GameObject prefabGoldPig = null;
    public GameObject prefabEffectGoldStairs = null;
	public GameObject prefabTimeFinish = null;
	public GameObject prefabDust = null;
	public GameObject prefabKick = null;
	public GameObject prefabBest = null;
    public GameObject prefabCharIcon = null;
    public GameObject prefabCharIcon1 = null;
    public GameObject prefabWave = null;
    public GameObject prefabVolt = null;
    public GameObject prefabVoltWarning = null;
    public GameObject prefabVoltMark = null;
    public GameObject prefabVoltCharacter = null;
    public GameObject prefabPvpTicket = null;
    public GameObject prefabWeeklyItem = null;
    public GameObject prefabDragonEgg = null;
    public GameObject prefabRevive = null;

	/// <summary>
	/// Marker placed on the block whose index equals the saved best score. It is created hidden,
	/// shown by _createBlock and knocked away by kickBestObject.
	/// </summary>
	private GameObject _bestObject = null;
    /// <summary>
    /// Character-sprite marker that dropBestObject drops onto the current stair. It is not created
    /// on the bonus map, and dropBestObject skips that map too.
    /// </summary>
    private GameObject _dropObject = null;
    private GameObject _dropEnemyObject = null;

	private GameObject _kickEffectObject = null;
	private GameObject _dustEffectObject = null;

    private GameObject _voltCharacter = null;

    private GameObject _reviveObject = null;

	/// <summary>
	/// Coins placed on blocks, keyed by 1-based stair number. getCoin pays out the first entry that
	/// matches, and removeBlock drops entries more than 10 stairs behind the player.
	/// </summary>
	private List<CoinInfo> _coinList = new List<CoinInfo>();
	private List<BonusInfo> _bonusItemList = new List<BonusInfo>();

	/// <summary>
	/// Per bonus letter, whether it is already collected (copied from UserData in initStage) or has
	/// been spawned this run. Once every value is true, no more bonus items spawn.
	/// </summary>
	private Dictionary<GameData.BONUS_TYPE, bool> _isCreateBonusItemList = new Dictionary<GameData.BONUS_TYPE, bool>(); 
	/// <summary>
	/// Cached result of _getIsActiveBonusStage. It is recomputed in initStage and after every bonus
	/// spawn, and it gates the call to _createBonusItem.
	/// </summary>
	private bool _isActiveBonusItem = false;
    /// <summary>
    /// Stair interval at which the bonus spawn chance grows by one. initStage sets it to 40, and
    /// each collected bonus letter doubles it.
    /// </summary>
    private int _increaseBonusCount = 0;
    /// <summary>
    /// Same kind of interval for the gold pig chance. It starts at 40 and doubles on each gold pig
    /// pickup.
    /// </summary>
    private int _increaseGoldPigItemCount = 0; 

	private readonly string GOLDSTAIRS_NAME = "staircase_goldbar";
	/// <summary>
	/// Roll in 0..999 made once per block in _createCoin. The bonus, weekly and gold pig checks for
	/// that same block reuse it, each reading its own slice of the range.
	/// </summary>
	private int _randomRange = 0;

    private PvpTicketInfo _pvpTicketInfo = new PvpTicketInfo();
    private WeeklyItemInfo _weeklyItemInfo = new WeeklyItemInfo();
    private WeeklyItemInfo _dragonEggInfo = new WeeklyItemInfo();
    private bool _isCompleteWeeklyMission = false;
    private GoldPigInfo _goldPigInfo = new GoldPigInfo();
	/// <summary>
	/// Gold stairs still to be laid. _createGoldStairs converts already built blocks first, and
	/// _createBlock turns the remainder gold as new blocks are built.
	/// </summary>
	private int _makeGoldStairsCount = 0;
    private bool _isBonusStage = false;

	/// <summary>
	/// count is how much the pickup is worth before any coin buff multiplier. In this file that is
	/// 1, 5 or 10.
	/// </summary>
	[Serializable]
	public struct CoinInfo
	{
		public int stairsCount;
		public int count;
		public GameObject coin;
		
		public CoinInfo(int _stairsCount, int _count, GameObject _coin)
		{
			stairsCount = _stairsCount;
			count = _count;
			coin = _coin;
		}
	}

	/// <summary>
	/// A spawned bonus letter and its 1-based stair. getCoin matches it against the player's stair,
	/// and removeBlock destroys it once it falls behind.
	/// </summary>
	[Serializable]
	public struct BonusInfo
	{
		public int stairsCount;		
		public GameObject bonusItem;
		
		public BonusInfo(int _stairsCount, GameObject _bonusItem)
		{
			stairsCount = _stairsCount;			
			bonusItem = _bonusItem;
		}
	}

    /// <summary>
    /// One reusable pickup object and the stair it was last placed on. The same type holds both the
    /// weekly item and the dragon egg.
    /// </summary>
    [Serializable]
    public class WeeklyItemInfo
    {
        public GameObject item;
        public int stairsCount;
        public string aniName;

        public WeeklyItemInfo()
        {
            item = null;
            stairsCount = 0;
            aniName = string.Empty;
        }
    }

    /// <summary>
    /// The single gold pig object, moved from block to block, and the 1-based stair it was last
    /// placed on.
    /// </summary>
    [Serializable]
    public class GoldPigInfo
    {
        public GameObject item;
        public int stairsCount;

        public GoldPigInfo()
        {
            item = null;
            stairsCount = 0;
        }
    }

    [Serializable]
    public class BlockObjectInfo
    {
        public bool isUse;
        public GameObject block;

        public BlockObjectInfo(GameObject _block)
        {
            isUse = false;
            block = _block;
        }
    }
	
	[Serializable]
	public class CompleteAnimation : tk2dSpriteAnimationClip
	{
	}

	/// <summary>
	/// Index into listStage. It is never changed here, so every block lookup reads listStage[0],
	/// which is stage1.
	/// </summary>
	private int StageNumber = 0;
	/// <summary>
	/// Origin of the layout in this object's local space. initStage sets it to x 0, y 100.
	/// </summary>
	float startX;
	float startY;
	
	/// <summary>
	/// Step size of one stair, measured from the block prefab's sprite bounds in initStage.
	/// </summary>
	public float fWidth;
	public float fHeight;

	/// <summary>
	/// Rows built so far. A run of height h adds h, and removeBlock uses it to keep only the newest
	/// 50 blocks alive.
	/// </summary>
	public int nextHeightCount = 0;
	/// <summary>
	/// Horizontal offset at which the next run's first block is placed. CreateStage moves it after
	/// every run.
	/// </summary>
	private float nextWidthSize = 0.0f;
	
	public List<StageBlock> listStage = new List<StageBlock>();
	/// <summary>
	/// One BlockInfo per built block, in build order and parallel to
	/// listStage[StageNumber].listBlockInfo. removeBlock destroys the objects but leaves the
	/// entries, so index i keeps matching stair i + 1 and StaircaseCount.
	/// </summary>
	public List<BlockInfo> listStageBlock = new List<BlockInfo>();    
    
    /// <summary>
    /// Filled only in MEGAVOLT mode, with one flag per block in the same order as listStageBlock.
    /// True means the block carries volt.
    /// </summary>
    public List<bool> isOnVoltList = new List<bool>();

	public StageBlock stage1 = new StageBlock();
	public StageBlock stage2 = new StageBlock();
	public StageBlock stage3 = new StageBlock();
	public string blockName = "Staircase_main";

    [Serializable]
    public struct PvpTicketInfo
    {
        public GameObject ticket;
        public int stairsCount;
    }

    /// <summary>
    /// Two-number pairs passed to StageBlock.AddRandomBlcokType, which turns them into the run
    /// lengths that CreateStage reads from listBlock.
    /// </summary>
    int[] blockType1_1 = { 1, 1 };
	int[] blockType1_2 = { 1, 2 };
	int[] blockType1_3 = { 1, 3 };
	int[] blockType1_4 = { 1, 4 };
	int[] blockType1_5 = { 1, 5 };
	int[] blockType1_6 = { 1, 6 };
	int[] blockType1_7 = { 1, 7 };
	int[] blockType1_8 = { 1, 8 };
	int[] blockType1_9 = { 1, 9 };
	int[] blockType2_1 = { 2, 1 };
	int[] blockType2_2 = { 2, 2 };
	int[] blockType2_3 = { 2, 3 };
	int[] blockType2_4 = { 2, 4 };
	int[] blockType2_5 = { 2, 5 };
	int[] blockType2_6 = { 2, 6 };
	int[] blockType2_7 = { 2, 7 };
	int[] blockType2_8 = { 2, 8 };
	int[] blockType2_9 = { 2, 9 };
	int[] blockType3_1 = { 3, 1 };
	int[] blockType3_2 = { 3, 2 };
	int[] blockType3_3 = { 3, 3 };
	int[] blockType3_4 = { 3, 4 };
	int[] blockType3_5 = { 3, 5 };
	int[] blockType3_6 = { 3, 6 };
	int[] blockType3_7 = { 3, 7 };
	int[] blockType3_8 = { 3, 8 };
	int[] blockType3_9 = { 3, 9 };
	int[] blockType4_1 = { 4, 1 };
	int[] blockType4_2 = { 4, 2 };
	int[] blockType4_3 = { 4, 3 };
	int[] blockType4_4 = { 4, 4 };
	int[] blockType4_5 = { 4, 5 };
	int[] blockType4_6 = { 4, 6 };
	int[] blockType4_7 = { 4, 7 };
	int[] blockType4_8 = { 4, 8 };
	int[] blockType4_9 = { 4, 9 };
	int[] blockType5_1 = { 5, 1 };
	int[] blockType5_2 = { 5, 2 };
	int[] blockType5_3 = { 5, 3 };
	int[] blockType5_4 = { 5, 4 };
	int[] blockType5_5 = { 5, 5 };
	int[] blockType5_6 = { 5, 6 };
	int[] blockType5_7 = { 5, 7 };
	int[] blockType5_8 = { 5, 8 };
	int[] blockType5_9 = { 5, 9 };
	int[] blockType6_1 = { 6, 1 };
	int[] blockType6_2 = { 6, 2 };
	int[] blockType6_3 = { 6, 3 };
	int[] blockType6_4 = { 6, 4 };
	int[] blockType6_5 = { 6, 5 };
	int[] blockType6_6 = { 6, 6 };
	int[] blockType6_7 = { 6, 7 };
	int[] blockType6_8 = { 6, 8 };
	int[] blockType6_9 = { 6, 9 };
	int[] blockType7_1 = { 7, 1 };
	int[] blockType7_2 = { 7, 2 };
	int[] blockType7_3 = { 7, 3 };
	int[] blockType7_4 = { 7, 4 };
	int[] blockType7_5 = { 7, 5 };
	int[] blockType7_6 = { 7, 6 };
	int[] blockType7_7 = { 7, 7 };
	int[] blockType7_8 = { 7, 8 };
	int[] blockType7_9 = { 7, 9 };
	int[] blockType8_1 = { 8, 1 };
	int[] blockType8_2 = { 8, 2 };
	int[] blockType8_3 = { 8, 3 };
	int[] blockType8_4 = { 8, 4 };
	int[] blockType8_5 = { 8, 5 };
	int[] blockType8_6 = { 8, 6 };
	int[] blockType8_7 = { 8, 7 };
	int[] blockType8_8 = { 8, 8 };
	int[] blockType8_9 = { 8, 9 };
	int[] blockType9_1 = { 9, 1 };
	int[] blockType9_2 = { 9, 2 };
	int[] blockType9_3 = { 9, 3 };
	int[] blockType9_4 = { 9, 4 };
	int[] blockType9_5 = { 9, 5 };
	int[] blockType9_6 = { 9, 6 };
	int[] blockType9_7 = { 9, 7 };
	int[] blockType9_8 = { 9, 8 };
	int[] blockType9_9 = { 9, 9 };
	int[] blockTypeTest1000 = { 2000, 1};
	
	/// <summary>
	/// Builds the stage as soon as the component wakes, so every prefab must already be assigned.
	/// The pools are parented under GameData.GameMgr.
	/// </summary>
	public void Awake()
	{
		initStage();
	}
	
	/// <summary>
	/// Resets per-run state, then builds in a fixed order. It picks the block sprite, fills pools
	/// and one-off objects, and seeds the first runs. It also sets up volt mode, pickups and bonus
	/// flags, and only then calls CreateStage, because block building reads all of these.
	/// </summary>
	public void initStage()
	{
		// Chosen first because _createBlock reads blockName for every block it makes.
		_updateBlockName();
        
        // 스테이지 카운트를 초기화한다.        
        Singleton<GameData>.Instance.StaircaseCount = 0;

        // One block width across and one block height up per stair.
        fWidth = prefabBlock.GetComponent<tk2dSprite>().GetBounds().size.x;
        fHeight = prefabBlock.GetComponent<tk2dSprite>().GetBounds().size.y;

		_bestObject = null;
        _coinList.Clear();
        _bonusItemList.Clear();
        _isCreateBonusItemList.Clear();

		_stairsCount = 0;
		startX = 0.0f;
        startY = 100.0f;

		// Pre-fills 20 coins and 2 big coins. Any later shortfall is met on demand by
		// _setCoinObject and _setBigCoinObject.
		_setCoinObjectList(20);
		_setBigCoinObjectList(2);
		_setEffectGoldStairs();
		_createBestObject();
		_createKickEffectObject();
        _createDropObject();
		_createDustEffectObject();

		// stage1 starts from an empty run list. It then gets its opening runs from pairs whose
		// first number is 3 to 5 and second is 3 to 9.
		stage1.listBlock.Clear();
		stage1.AddRandomBlcokType(2,
								  blockType3_3, blockType3_4, blockType3_5, blockType3_6, blockType3_7, blockType3_8, blockType3_9,
		                          blockType4_3, blockType4_4, blockType4_5, blockType4_6, blockType4_7, blockType4_8, blockType4_9,
		                          blockType5_3, blockType5_4, blockType5_5, blockType5_6, blockType5_7, blockType5_8, blockType5_9);

		// On the first call this puts stage1 at index 0 of listStage, the only index StageNumber
		// reads.
		AddStage(stage1, stage2);

        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
        {
            // 볼트모드 캐릭터 표시 
            if (_voltCharacter != null)
            {
                Destroy(_voltCharacter);
                _voltCharacter = null;
            }

            // 볼트 스테이지가 나타나는 주기를 설정한다. 
            Singleton<GameData>.Instance.voltRandomMinStairs = 2;
            // With these bounds, between safe blocks 2 to 4 blocks in a row carry volt.
            Singleton<GameData>.Instance.voltRandomMaxStairs = 4;

            // Spawned at the origin. playVoltAnimation later reparents it onto the struck block.
            GameObject voltCharacter = Instantiate(prefabVoltCharacter, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            _voltCharacter = voltCharacter;

            // Seeds the first volt countdown before CreateStage, whose _addStageBlockList consumes
            // it block by block.
            _setVoltStairs();
        }

        if (Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS)
        {
            _isBonusStage = true;
        }
        else
        {
            _isBonusStage = false;
        }
		
		// The weekly item, dragon egg and gold pig objects are created once here and later moved
		// onto blocks. They must exist before CreateStage rolls for them.
		_initWeeklyMissionItem();
        _initDragonEggItem();
		_initGoldPig();
		// Both spawn-chance growth intervals restart at 40 stairs for each run.
		_increaseBonusCount = 40;
        _increaseGoldPigItemCount = 40;

		// Letters already collected in saved data count as created, so they never spawn again this
		// run.
		foreach(GameData.BONUS_TYPE bonusType in Enum.GetValues(typeof(GameData.BONUS_TYPE)))
		{
			_isCreateBonusItemList[bonusType] = Singleton<UserData>.Instance.bonusDictionary[bonusType];
		}

		_isActiveBonusItem = _getIsActiveBonusStage();
		
		// Lays the runs added to stage1 above.
		CreateStage();
	}

	/// <summary>
	/// Creates the egg only once per StageMgr lifetime. Later initStage calls keep the existing
	/// object.
	/// </summary>
	private void _initDragonEggItem()
    {
        if (_dragonEggInfo.item == null)
        {
            GameObject weeklyItemObject = Instantiate( prefabDragonEgg ) as GameObject;
            _dragonEggInfo.item = weeklyItemObject;
            weeklyItemObject.transform.parent = transform;
            weeklyItemObject.GetComponent<DragonEggManager>().setItemInfo(Singleton<UserData>.Instance.dragonCharacterID);
        }
    }

    /// <summary>
    /// Skipped while dragonCharacterID is -1. Otherwise it refreshes the egg's animation for that
    /// character.
    /// </summary>
    public void updateDragonEggItem()
    {
        if (_dragonEggInfo.item != null && Singleton<UserData>.Instance.dragonCharacterID != -1)
        {
            _dragonEggInfo.item.GetComponent<DragonEggManager>().updateAnimationName((GameData.CHAR_ID)Singleton<UserData>.Instance.dragonCharacterID);
        }
    }

    /// <summary>
    /// Reads the last entry of the weekly mission list. With no missions, or with weeklyItemCount
    /// already at that entry's condition, it marks the mission done and creates no item.
    /// _createWeeklyItem tests that flag before it touches the item.
    /// </summary>
    private void _initWeeklyMissionItem()
    {
        List<UserData.WeeklyMissionData> listWeeklyMissionData = Singleton<UserData>.Instance.getWeeklyMissionData();
        
        if (listWeeklyMissionData.Count == 0)
        {
            _isCompleteWeeklyMission = true;
            return;
        }
        
        UserData.WeeklyMissionData data = listWeeklyMissionData[listWeeklyMissionData.Count - 1];

        int conditionCharacterCount = data.condition;
        
        if (Singleton<UserData>.Instance.weeklyItemCount >= conditionCharacterCount)
        {
            _isCompleteWeeklyMission = true;
            return;
        }

        GameObject weeklyItemObject = Instantiate( prefabWeeklyItem ) as GameObject;
        _weeklyItemInfo.item = weeklyItemObject;
        weeklyItemObject.transform.parent = transform;
        weeklyItemObject.GetComponent<WeeklyItemManager>().setItemInfo(data.characterType);
    }
    
    /// <summary>
    /// Creates the gold pig object and parents it to this stage. _createGoldPigItem later moves it
    /// onto a block.
    /// </summary>
    private void _initGoldPig()
    {
        GameObject goldPigObject = Instantiate(prefabGoldPig);
        _goldPigInfo.item = goldPigObject;
        goldPigObject.transform.parent = transform;
        goldPigObject.GetComponent<GoldPigItemManager>().setItem();
    }

    /// <summary>
    /// Runs only when a best score exists, the map is not the bonus map and the mode is not
    /// REALTIME. Any previous marker is destroyed first, and the new one starts hidden until
    /// _createBlock reaches the best stair.
    /// </summary>
    private void _createBestObject()
	{
        if (Singleton<UserData>.Instance.BestScore > 0 && Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS && Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.REALTIME)
        {
            if (_bestObject != null)
            {
                Destroy(_bestObject);
                _bestObject = null;
            }

            GameObject bestLine = Instantiate(prefabBest, new Vector3(0, -0.3f, 0), Quaternion.identity) as GameObject;
            bestLine.GetComponent<tk2dSprite>().SetSprite("ui_best_Basic");
            bestLine.transform.parent = transform;
            _bestObject = bestLine;
            _bestObject.SetActive(false);
        }
	}

    /// <summary>
    /// Builds a best-line sprite under GameMgr and registers it in the BEST pool.
    /// </summary>
    private void _setBestObject()
    {
        GameObject bestLine = Instantiate(prefabBest);
        bestLine.GetComponent<tk2dSprite>().SetSprite("ui_best_Basic");
        bestLine.transform.parent = Singleton<GameData>.Instance.GameMgr.transform;
        MemoryPoolManager.getInstance().setObject(MemoryPoolManager.OBJECT_TYPE.BEST, bestLine);
    }

    /// <summary>
    /// Rebuilds the drop marker so its sprite follows the currently selected character and skin.
    /// </summary>
    public void updateDropObject()
    {
        _createDropObject();
    }

	/// <summary>
	/// Like the other create methods here, it destroys the previous instance first. Repeated
	/// initStage calls therefore keep one object of each kind.
	/// </summary>
	private void _createKickEffectObject()
	{
		if (_kickEffectObject != null)
		{
			Destroy(_kickEffectObject);
			_kickEffectObject = null;
		}
		
		GameObject kickObject = Instantiate(prefabKick, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		kickObject.transform.parent = transform;
		_kickEffectObject = kickObject;
		_kickEffectObject.SetActive(false);
	}

    /// <summary>
    /// Recreated on every revive, so the effect restarts from a fresh instance.
    /// </summary>
    private void _createReviveObject()
    {
        if (_reviveObject != null)
        {
            Destroy(_reviveObject);
            _reviveObject = null;
        }
        
        GameObject reviveObject = Instantiate(prefabRevive);
        reviveObject.transform.parent = transform;
        _reviveObject = reviveObject;
    }

    /// <summary>
    /// Creates the hidden marker that dropEnemyObject drops. It is rebuilt only when none exists
    /// yet.
    /// </summary>
    private void _createDropEnemyObject()
    {
        if (_dropEnemyObject != null)
        {
            Destroy(_dropEnemyObject);
            _dropEnemyObject = null;
        }

        GameObject dropEnemyObject = Instantiate(prefabBest, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;

        string bestName = string.Empty;

        if (Singleton<UserData>.Instance.existCharacter(GPGSManager.getInstance().enemyInfo.charID))
        {
            bestName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniName.bestName;
        }

        dropEnemyObject.GetComponent<tk2dSprite>().SetSprite(bestName);
        dropEnemyObject.transform.parent = transform;
        _dropEnemyObject = dropEnemyObject;
        _dropEnemyObject.SetActive(false);
    }

    /// <summary>
    /// Skin index 0 uses the character's own sprite name. Any other index reads the name from that
    /// skin's entry in skinList.
    /// </summary>
    private void _createDropObject()
    {
        if (Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS)
        {
            return;
        }

        GameObject dropObject = Instantiate(prefabBest, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        
        if (_dropObject != null)
        {
            Destroy(_dropObject);
            _dropObject = null;
        }

        string bestName = string.Empty;
        int skinIndex = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;

        if (skinIndex == 0)
        {
            bestName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniName.bestName;
        }
        else
        {
            bestName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].skinList[skinIndex].aniName.bestName;
        }

        dropObject.GetComponent<tk2dSprite>().SetSprite(bestName);
        dropObject.transform.parent = transform;
        _dropObject = dropObject;
        _dropObject.SetActive(false);
    }

	private void _createDustEffectObject()
	{
		if (_dustEffectObject != null)
		{
			Destroy(_dustEffectObject);
			_dustEffectObject = null;
		}

		GameObject dustObject = Instantiate(prefabDust, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		dustObject.transform.parent = transform;
		_dustEffectObject = dustObject;
		_dustEffectObject.SetActive(false);
	}
	
	/// <summary>
	/// Appends each given stage in order. Calling it again adds the same stages after the ones
	/// already present.
	/// </summary>
	public void AddStage(params StageBlock[] stage)
	{
		for(int i = 0; i < stage.Length; i++)
		{
			listStage.Add(stage[i]);
		}
	}
	
	/// <summary>
	/// Locked maps get the _off sprite variant, and MEGAVOLT overrides any map. A map that is not
	/// listed keeps whatever blockName held before.
	/// </summary>
	private void _updateBlockName()
	{
		switch(Singleton<GameData>.Instance.SelectMap)
		{
		case GameData.MAP_ID.MAP_CITY:
			blockName = "Staircase_main";
			break;
		case GameData.MAP_ID.MAP_JUNGLE:
			if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap))
				blockName = "Staircase_jungle";
			else
				blockName = "Staircase_jungle_off";
			break;
		case GameData.MAP_ID.MAP_SPACECITY:
			if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap))
				blockName = "Staircase_future";
			else
				blockName = "Staircase_future_off";
			break;
		case GameData.MAP_ID.MAP_TOWER:
			if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap))
				blockName = "Staircase_tower";
			else
				blockName = "Staircase_tower_off";
		    break;
		case GameData.MAP_ID.MAP_TREE:
			if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap))
				blockName = "Staircase_beanstalk";
			else
				blockName = "Staircase_beanstalk_off";
		    break;
		case GameData.MAP_ID.MAP_CANDY:
			if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap))
				blockName = "Staircase_candy";
			else
				blockName = "Staircase_candy_off";
		    break;
		case GameData.MAP_ID.MAP_CEMETERY:
			if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap))
				blockName = "Staircase_cemetery";
			else
				blockName = "Staircase_cemetery_off";
		    break;
		case GameData.MAP_ID.MAP_CHINA:
			if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap))
				blockName = "Staircase_china";
			else
				blockName = "Staircase_china_off";
		    break;
		case GameData.MAP_ID.MAP_ARCADE:
			if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap))
				blockName = "Staircase_arcade";
			else
				blockName = "Staircase_arcade_off";
		    break;
		case GameData.MAP_ID.MAP_WINTER:
			if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap))
				blockName = "Staircase_winter";
			else
				blockName = "Staircase_winter_off";
            break;
        case GameData.MAP_ID.MAP_BONUS:
            blockName = "Staircase_bonus";
            break;
		}

        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
        {
            blockName = "Staircase_megavolt";
        }
	}

	/// <summary>
	/// Appends blocks for every run in listStage[StageNumber].listBlock. Each run is laid in
	/// alternating direction from the current offsets, which are then advanced past it. The bonus
	/// map instead lays a fixed line of 20.
	/// </summary>
	public void CreateStage()
	{
		BlockInfo blockInfo;

		blockInfo = new BlockInfo();

		// The bonus map ignores the run list and lays 20 blocks in one straight line rising to the
		// left. It then moves both offsets past them.
		if(Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS)
		{
			for (int i = 0; i < 20; i++)
			{
				GameObject block = _createBlock(i, true);                
				
				blockInfo.turn = false;
				blockInfo.objBlock = block;  
				listStage[StageNumber].listBlockInfo.Add(block);
				listStageBlock.Add(blockInfo);                
			}

			nextWidthSize -= fWidth * 20.0f;
			nextHeightCount += 20;
		}
		else
		{
			// Refreshed per batch because the map's lock state decides the sprite name.
			_updateBlockName();

			for(int j = 0; j < listStage[StageNumber].listBlock.Count; j++)
			{
				int height = listStage[StageNumber].listBlock[j];
				
				// Even-numbered runs climb to the left (x decreasing), odd-numbered runs to the
				// right.
				if(j % 2 == 0)
				{
					for (int i = 0; i < height; i++)
					{
						GameObject block = _createBlock(i, true);
						
						// _createBlock returns null once the TIME_ATTACK or BATTLE stair limit is
						// passed. Building stops here, and the offsets are not advanced for this
						// run.
						if (block == null)
						{
							return;
						}
						
						blockInfo.turn = false;
						blockInfo.isLeft = true;
						blockInfo.objBlock = block;    
						
						_addStageBlockList(blockInfo, block);
					}

					// The run's last block is flagged as the turning block. BlockInfo is copied
					// out, changed and stored back into the list.
					BlockInfo lastBlockInfo = listStageBlock[listStageBlock.Count - 1];
					lastBlockInfo.turn = true;
					listStageBlock[listStageBlock.Count - 1] = lastBlockInfo;
					// Moves the next start one step back toward the new direction. E.g. a left run
					// of 4 from x 0 puts blocks at 0, -1, -2 and -3 widths. The start becomes -2,
					// so the following right run begins one step right of the last block and one
					// row up.
					nextWidthSize -= fWidth * (height - 2);
				}
				else
				{
					for (int i = 0; i < height; i++)
					{
						GameObject block = _createBlock(i, false);
						
						if (block == null)
						{
							return;
						}
						
						blockInfo.turn = false;
						blockInfo.isLeft = false;                  
						blockInfo.objBlock = block;                                           

						_addStageBlockList(blockInfo, block);
					}                    

					BlockInfo lastBlockInfo = listStageBlock[listStageBlock.Count - 1];
					lastBlockInfo.turn = true;
					listStageBlock[listStageBlock.Count - 1] = lastBlockInfo;
					// Mirror of the left case. A right run of 4 from 0 ends at +3, and the next
					// left run starts at +2.
					nextWidthSize += fWidth * (height - 2);
				}
				
				// The next run begins one row above this run's top block.
				nextHeightCount += listStage[StageNumber].listBlock[j];
			}
		}
	}

    /// <summary>
    /// Int Random.Range excludes its maximum, hence the + 1. With 2 and 4 the countdown is 2, 3 or
    /// 4.
    /// </summary>
    private void _setVoltStairs()
    {
        int randomStairs = UnityEngine.Random.Range(Singleton<GameData>.Instance.voltRandomMinStairs, Singleton<GameData>.Instance.voltRandomMaxStairs + 1);
        
        Singleton<GameData>.Instance.voltNextStairs = randomStairs;
    }

	/// <summary>
	/// Records the block in both parallel lists. In MEGAVOLT it first decides whether the block
	/// carries volt and attaches its volt objects.
	/// </summary>
	private void _addStageBlockList(BlockInfo blockInfo, GameObject block)
	{
        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
        {
            bool isOnVolt = true;

            // The countdown marks blocks as volt until it reaches zero. That block is safe and a
            // new countdown starts. E.g. a countdown of 3 gives volt, volt, volt, then one safe
            // block.
            if (Singleton<GameData>.Instance.voltNextStairs <= 0)
            {
                isOnVolt = false;
                _setVoltStairs();
            }
            else
            {
                Singleton<GameData>.Instance.voltNextStairs--;
            }

            // _createBlock has already incremented _stairsCount, so 1 here means the very first
            // block. That block never carries volt.
            if (_stairsCount == 1)
            {
                isOnVolt = false;
            }

            // Every block gets its own volt animation, warning and mark as hidden children.
            // removeBlock destroys them together with the block.
            GameObject voltAniObject = Instantiate(prefabVolt, block.transform.localPosition + new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
            voltAniObject.transform.parent = block.transform;
            voltAniObject.SetActive(false);

            GameObject voltWarningObject = Instantiate(prefabVoltWarning, block.transform.localPosition + new Vector3(-0f, 0f, 0f), Quaternion.identity) as GameObject;
            voltWarningObject.transform.parent = block.transform;
            voltWarningObject.SetActive(false);

            GameObject voltMarkObject = Instantiate(prefabVoltMark, block.transform.localPosition + new Vector3(-0f, 0f, 0f), Quaternion.identity) as GameObject;
            voltMarkObject.transform.parent = block.transform;
            voltMarkObject.SetActive(false);

            blockInfo.voltAni = voltAniObject;
            blockInfo.voltWarning = voltWarningObject;
            blockInfo.voltMark = voltMarkObject;

            if (isOnVolt)
            {
                blockInfo.voltMark.SetActive(true);
            }

            // Added only in MEGAVOLT, which keeps isOnVoltList aligned with listStageBlock in that
            // mode.
            isOnVoltList.Add(isOnVolt);
        }

        listStage[StageNumber].listBlockInfo.Add(block);
        listStageBlock.Add(blockInfo);
	}

    /// <summary>
    /// After a strike, marks the player's current stair as volt and shows its mark.
    /// </summary>
    private void _resetVoltStairs()
    {
        isOnVoltList[Singleton<GameData>.Instance.StaircaseCount] = true;
        listStageBlock[Singleton<GameData>.Instance.StaircaseCount].voltMark.SetActive(true);
    }

    /// <summary>
    /// Shows the warning on every block flagged as volt. The null test comes first, so isOnVoltList
    /// is only indexed for blocks that got volt objects. Destroyed objects also compare equal to
    /// null in Unity.
    /// </summary>
    public void activeVoltWarning()
    {
        for (int i = 0; i < listStageBlock.Count; i++)
        {
            if (listStageBlock[i].voltWarning != null && isOnVoltList[i])
            {
                listStageBlock[i].voltWarning.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides every warning still alive, whether or not its block is flagged.
    /// </summary>
    public void reActiveVoltWarning()
    {
        for (int i = 0; i < listStageBlock.Count; i++)
        {
            if (listStageBlock[i].voltWarning != null)
            {
                listStageBlock[i].voltWarning.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Plays the volt sound, then animates every flagged block. If the player stands on a flagged
    /// stair, the player is hidden and the volt character is dropped there instead.
    /// </summary>
    public void playVoltAnimation()
    {
        Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().PlayVoltSound();

        for (int i = 0; i < listStageBlock.Count; i++)
        {
            // The && short-circuits, so isOnVoltList is only read at the player's current stair.
            if (i == Singleton<GameData>.Instance.StaircaseCount && isOnVoltList[i])
            {
                GameObject block = listStageBlock[i].objBlock;
                _voltCharacter.transform.parent = block.transform;

                // A right-facing run mirrors the character horizontally.
                if (listStageBlock[i].isLeft == false)
                {
                    _voltCharacter.transform.localScale = new Vector3(-1f, 1f, 1f);
                }
                
                // Placed 0.35 below the block, the same offset used for the time finish object.
                _voltCharacter.transform.position = block.transform.position + new Vector3(0f, -0.35f, 0f);
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.SetActive(false);

                _voltCharacter.GetComponent<VoltCharacterMove>().DropCharacter();
            }

            if (listStageBlock[i].voltAni != null && isOnVoltList[i])
            {
                listStageBlock[i].voltAni.SetActive(true);
                listStageBlock[i].voltAni.GetComponent<tk2dSpriteAnimator>().Play("effect_megavolt_stairs");
            }
        }

        // Runs after the loop, so the current stair is marked only after its animation has been
        // triggered.
        _resetVoltStairs();
    }

	/// <summary>
	/// Places the finish object under this stage. It is also stored in GameData.timeFinishObject
	/// for use elsewhere.
	/// </summary>
	private void _createTimeFinish(GameObject block)
	{
		GameObject timeFinish = Instantiate(prefabTimeFinish, block.transform.localPosition + new Vector3(0f, -0.35f, -1f), Quaternion.identity) as GameObject;
		timeFinish.transform.parent = transform;
		
		Singleton<GameData>.Instance.timeFinishObject = timeFinish;
	}

    /// <summary>
    /// Plays the revive effect 0.65 below the player's current stair.
    /// </summary>
    public void playReviveEffect()
    {
        _createReviveObject();

        GameObject block = listStage[StageNumber].listBlockInfo[Singleton<GameData>.Instance.StaircaseCount];
        _reviveObject.transform.localPosition = block.transform.localPosition + new Vector3(0f, -0.65f, 0f);
        _reviveObject.GetComponent<DustManager>().playAnimation();
    }

	/// <summary>
	/// Does nothing unless isBest is set and the best marker exists. The kick effect goes one unit
	/// below the current stair, and when isLeft it goes one more unit lower and is mirrored on x.
	/// </summary>
	public void kickBestObject(bool isBest, bool isLeft)
	{
        GameObject kickObject = null;
        if (isBest) kickObject = _bestObject;

        if (kickObject != null)
        {
            GameObject block = listStage[StageNumber].listBlockInfo[Singleton<GameData>.Instance.StaircaseCount];

            _kickEffectObject.SetActive(true);
            _kickEffectObject.transform.localPosition = block.transform.localPosition + new Vector3(0, -1f, 0);
            
            int posX = 1;
            
            if (isLeft)
            {
                posX = -1;
                _kickEffectObject.transform.localPosition = _kickEffectObject.transform.localPosition + new Vector3(0, -1f, 0);
            }
            
            _kickEffectObject.transform.localScale = new Vector3(posX, 1, 1);
            
            _kickEffectObject.GetComponent<KickManager>().playAnimation();
            
            StartCoroutine(KickBestObjectAnimation(1.0f, isLeft, kickObject));
        }
	}

	/// <summary>
	/// For maxTime seconds, each fixed step moves the marker 20 units per second sideways and 10
	/// up, spins it 360° per second and grows it by 3.5 per second. After 1 s it is about 4.5 times
	/// its size and is hidden. isLeft sends it toward +x. Translate works in the object's rotated
	/// space, so the spin curves the path.
	/// </summary>
	private IEnumerator KickBestObjectAnimation(float maxTime, bool isLeft, GameObject kickObject)
	{
		float nowTime = 0.0f;
		
		while (true)
		{
		    if (nowTime >= maxTime)
		    {
		        kickObject.SetActive(false);
		        break;
		    }
		    
		    int posX = 1;
		    
		    if (isLeft == false)
		    {
		        posX = -1;
		    }
		    
		    kickObject.transform.Translate (Time.deltaTime * 20f * posX,
		                                Time.deltaTime * 10f,
		                                0f);
		    
		    kickObject.transform.Rotate(0f,
		                            0f,
		                            Time.deltaTime * 360f * posX);
		    
		    kickObject.transform.localScale = new Vector3(1f + (nowTime * 3.5f), 1f + (nowTime * 3.5f), 1f);
		    
		    nowTime += Time.deltaTime;
		    
		    yield return new WaitForFixedUpdate ();
		}		
	}

    /// <summary>
    /// Runs only while the enemy's stair index is inside the built list and that block still
    /// exists. It then drops the enemy marker onto the block at StaircaseCount, creating the marker
    /// on first use.
    /// </summary>
    public void dropEnemyObject()
    {
        int playerEnemyStairsCount = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().PlayerEnemy.GetComponent<PlayerEnemyMove>().stairsCount;

        if (playerEnemyStairsCount < listStage[StageNumber].listBlockInfo.Count && listStage[StageNumber].listBlockInfo[playerEnemyStairsCount].gameObject != null)
        {
            GameObject block = listStage[StageNumber].listBlockInfo[Singleton<GameData>.Instance.StaircaseCount];
            
            if (_dropEnemyObject == null)
            {
                _createDropEnemyObject();
            }

            _dropEnemyObject.SetActive(true);
            _dropEnemyObject.transform.localPosition = block.transform.localPosition + new Vector3(0, -0.3f, 0);
            
            // Remembers the resting height, then starts one unit higher so the coroutine can drop
            // it back down.
            float posY = _dropEnemyObject.transform.localPosition.y;
            
            _dropEnemyObject.transform.localPosition = _dropEnemyObject.transform.localPosition + new Vector3(0f, 1f, 0f);
            
            StartCoroutine(DropBestObjectAnimation(posY, _dropEnemyObject, block));
        }
    }

    /// <summary>
    /// Only hides the marker. It is not destroyed.
    /// </summary>
    public void hideBestObject()
    {
        if (_dropObject != null)
        {
            _dropObject.SetActive(false);
        }
    }

    /// <summary>
    /// Skips stair 0 and the bonus map. Otherwise it drops the player's marker onto the current
    /// stair.
    /// </summary>
    public void dropBestObject()
	{
        if (Singleton<GameData>.Instance.StaircaseCount > 0 && Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS)
        {
            GameObject block = listStage[StageNumber].listBlockInfo[Singleton<GameData>.Instance.StaircaseCount];

            _dropObject.SetActive(true);
            _dropObject.transform.localPosition = block.transform.localPosition + new Vector3(0, -0.3f, 0);

            // Past the saved best score, outside REALTIME, the marker switches to the best sprite.
            if (Singleton<GameData>.Instance.StaircaseCount > Singleton<UserData>.Instance.BestScore && Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.REALTIME)
            {
                _dropObject.GetComponent<tk2dSprite>().SetSprite("ui_best_Basic");
            }

            float posY = _dropObject.transform.localPosition.y;

            _dropObject.transform.localPosition = _dropObject.transform.localPosition + new Vector3(0f, 1f, 0f);

            StartCoroutine(DropBestObjectAnimation(posY, _dropObject, block));
        }
	}
	
	/// <summary>
	/// Lowers the marker 10 units per second. From one unit up it lands after about 0.1 s, is
	/// clamped to the resting height, and the dust effect plays at the block.
	/// </summary>
	private IEnumerator DropBestObjectAnimation(float maxPosY, GameObject bestObject, GameObject block)
	{
		float nowTime = 0.0f;
		
		while (true)
		{
			if (bestObject.transform.localPosition.y <= maxPosY)
			{
                bestObject.transform.localPosition = new Vector3(bestObject.transform.localPosition.x, maxPosY, bestObject.transform.localPosition.z);
                _dustEffectObject.SetActive(true);
				_dustEffectObject.transform.localPosition = block.transform.localPosition + new Vector3(0, -0.3f, 0);
				_dustEffectObject.GetComponent<DustManager>().playAnimation();
				break;
			}

			bestObject.transform.Translate (0f, -Time.deltaTime * 10f, 0f);

            nowTime += Time.deltaTime;

            yield return new WaitForFixedUpdate ();
		}		
	}

	/// <summary>
	/// True while at least one bonus letter is still missing, false once all are set. E.g. with B,
	/// O and N set but U and S not, it returns true.
	/// </summary>
	private bool _getIsActiveBonusStage()
	{
		bool isActiveBonusStage = true; 

		foreach(GameData.BONUS_TYPE bonusType in Enum.GetValues(typeof(GameData.BONUS_TYPE)))
		{
			if(_isCreateBonusItemList[bonusType] == false)
			{
				isActiveBonusStage = false;
				break;
			}
		}

		if(isActiveBonusStage == false)
			return true;
		else 
			return false;
	}

	/// <summary>
	/// Builds one block at the given index within the current run and returns null once a mode's
	/// stair limit is passed. On the way it places the finish and best markers. It then counts the
	/// stair and gives the block a gold or normal sprite along with its coin roll.
	/// </summary>
	private GameObject _createBlock(int index, bool isLeft)
	{
        // TIME_ATTACK builds blocks with _stairsCount 0 through 200, which is 201 blocks, and
        // returns null after that. The block at 200 gets the finish object below.
        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK && _stairsCount > 200)
        {
            return null;
        }

        // BATTLE builds up to stageCondition and returns null after it. The block at
        // stageCondition gets the finish object and no coin.
        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
        {
            int stairsCount = 0;

            if (Singleton<GameData>.Instance.stageModeType == GameData.MODE_STAGE_TYPE.TIME)
            {
                stairsCount = Singleton<GameData>.Instance.stageCondition;
            }
            else if (Singleton<GameData>.Instance.stageModeType == GameData.MODE_STAGE_TYPE.BATTLE)
            {
                stairsCount = Singleton<GameData>.Instance.stageCondition;
            }
            else
            {
                stairsCount = Singleton<GameData>.Instance.stageCondition;
            }
            
            if (_stairsCount > stairsCount)
            {
                return null;
            }
        }

        int posX = 1;

		if(isLeft)
			posX = -1;
		
        bool isCreateBonusItem = false;
        
		// x moves one block per index in the run's direction from nextWidthSize, and y rises one
		// block per index from nextHeightCount, so consecutive stairs sit diagonally.
		GameObject gameObject = Instantiate(prefabBlock, new Vector3(index * posX * fWidth + nextWidthSize + startX, (index + nextHeightCount) * fHeight + startY, 0), Quaternion.identity) as GameObject;
        
        gameObject.transform.parent = transform;
		// Setting the parent keeps the world position, so localPosition is set again to place the
		// block in this object's space.
		gameObject.transform.localPosition = new Vector3(index * posX * fWidth + nextWidthSize + startX, (index + nextHeightCount) * fHeight + startY, 0);

        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
        {
            if (_stairsCount == 200)
            {
                _createTimeFinish(gameObject);
            }
        }
        else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
        {
            int stairsCount = 0;
            
            if (Singleton<GameData>.Instance.stageModeType == GameData.MODE_STAGE_TYPE.TIME)
            {
                stairsCount = Singleton<GameData>.Instance.stageCondition;
            }
            else if (Singleton<GameData>.Instance.stageModeType == GameData.MODE_STAGE_TYPE.BATTLE)
            {
                stairsCount = Singleton<GameData>.Instance.stageCondition;
            }
            else
            {
                stairsCount = Singleton<GameData>.Instance.stageCondition;
            }
            
            if (_stairsCount == stairsCount)
            {
                isCreateBonusItem = true;
                _createTimeFinish(gameObject);
            }
        }
        else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL && Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS)
        {
            // The best marker is placed when the build reaches the saved best score. It is only
            // done in NORMAL mode, which is where the best is shown on the staircase itself.
            if (Singleton<UserData>.Instance.BestScore != 0 && Singleton<UserData>.Instance.BestScore == _stairsCount)
            {
                _bestObject.SetActive(true);
                _bestObject.transform.localPosition = gameObject.transform.localPosition + new Vector3(0, -0.3f, 0);
                _bestObject.GetComponent<tk2dSprite>().SetSprite("ui_best_Basic");            
            }
        }
		
		// From here on, _stairsCount is the 1-based stair number of the block just made. Coins and
		// items use this value as their key.
		_stairsCount++;
		
		// While gold stairs are pending, the block turns gold with a 1-coin pickup and skips the
		// normal coin and item rolls.
		if(_makeGoldStairsCount > 0)
		{
			gameObject.GetComponent<tk2dSprite>().SetSprite(GOLDSTAIRS_NAME);
            _createGoldStairsCoin(gameObject, _stairsCount);
			_makeGoldStairsCount--;
		}
		else
		{
			gameObject.GetComponent<tk2dSprite>().SetSprite(blockName);

            // The BATTLE finish block gets no coin or pickup roll.
            if (isCreateBonusItem == false)
            {
                _createCoin(gameObject);
            }
		}      

        return gameObject;
	}

	/// <summary>
	/// Places a random missing bonus letter on the block when the shared roll falls below the
	/// current chance. It returns false before stair 10, in REALTIME, and during the cooldown,
	/// which it counts down by one per eligible block.
	/// </summary>
	private bool _createBonusItem(GameObject block)
	{
        if (_stairsCount < 10 || Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
        {
            return false;
        }

		if(Singleton<GameData>.Instance.bonusInfo.itemCount > 0)
		{
			Singleton<GameData>.Instance.bonusInfo.itemCount--;
			return false;
		}

		bool isCreateBonusItem = false;
		
		int randomRange = _randomRange;

		// itemPer is a chance out of 1000 against the shared roll. E.g. itemPer 3 spawns on rolls
		// 0, 1 or 2.
		if(randomRange < Singleton<GameData>.Instance.bonusInfo.itemPer)
		{
			GameData.BONUS_TYPE bonusType = _getRandomBonusType();
			GameObject bonusItemObject = Instantiate(prefabBonusItem, block.transform.localPosition + new Vector3(0f, -0.8f, -0f), Quaternion.identity) as GameObject;
			bonusItemObject.GetComponent<BonusManager>().bonusType = bonusType;
			bonusItemObject.GetComponent<BonusManager>().playAnimation();
			bonusItemObject.transform.parent = transform;
			_bonusItemList.Add(new BonusInfo(_stairsCount, bonusItemObject));
			_isCreateBonusItemList[bonusType] = true;
			_isActiveBonusItem = _getIsActiveBonusStage();
			
			// After a spawn, the chance drops back to 1 and the next 185 eligible blocks are
			// skipped.
			Singleton<GameData>.Instance.bonusInfo.itemPer = 1;
			Singleton<GameData>.Instance.bonusInfo.itemCount = 185;
			isCreateBonusItem = true;
		}
		
		// Checked only once the cooldown is over. E.g. with the interval at 40, stairs 40, 80 and
		// 120 each add one. After a pickup doubles it to 80, only multiples of 80 do.
		if(_stairsCount % _increaseBonusCount == 0)
			Singleton<GameData>.Instance.bonusInfo.itemPer += 1; 
		
		return isCreateBonusItem;
	}

	/// <summary>
	/// Picks uniformly among letters still false. It is only reached while _isActiveBonusItem is
	/// true, so the list is never empty.
	/// </summary>
	private GameData.BONUS_TYPE _getRandomBonusType()
	{
		List<GameData.BONUS_TYPE> bonusTypeList = new List<GameData.BONUS_TYPE>();

		foreach(GameData.BONUS_TYPE bonusType in Enum.GetValues(typeof(GameData.BONUS_TYPE)))
		{
			if(_isCreateBonusItemList[bonusType] == false)
			{
				bonusTypeList.Add(bonusType);
			}
		}

		GameData.BONUS_TYPE randomBonusType = bonusTypeList[UnityEngine.Random.Range(0, bonusTypeList.Count)];

		return randomBonusType;
	}

    private bool _createPvpTicket(GameObject block)
    {
        return false;
    }

    /// <summary>
    /// DRAGON mode only. On exactly the stair one past getDragonEggMaxStairs for the current
    /// dragonModeIndex, it moves the existing egg onto this block and records the stair.
    /// </summary>
    private bool _createDragonEgg(GameObject block)
    {
        if (Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.DRAGON)
        {
            return false;
        }

        bool isCreateDragonEgg = false;

        if (_stairsCount == Singleton<GameData>.Instance.getDragonEggMaxStairs(Singleton<GameData>.Instance.dragonModeIndex) + 1)
        {
            isCreateDragonEgg = true;
        }

        if (isCreateDragonEgg)
        {
            _dragonEggInfo.item.transform.localPosition = block.transform.localPosition + new Vector3(0, -0.6f, -1f);
            _dragonEggInfo.item.GetComponent<DragonEggManager>().turnItem();
            _dragonEggInfo.stairsCount = _stairsCount;
        }

        return isCreateDragonEgg;
    }

    /// <summary>
    /// Needs an unfinished mission, stair 20 or later, and no item already on the field. Then 11 of
    /// the 1000 roll values, 100 through 110, place the item.
    /// </summary>
    private bool _createWeeklyItem(GameObject block)
    {
        if (_isCompleteWeeklyMission || _stairsCount < 20 || _weeklyItemInfo.item.GetComponent<WeeklyItemManager>().isActiveItem)
        {
            return false;
        }

        int minNumber = 100;
        int maxNumber = 110;
        
        if (_randomRange >= minNumber && _randomRange <= maxNumber)
        {
            _weeklyItemInfo.item.transform.localPosition = block.transform.localPosition + new Vector3(0, -0.6f, -1f);
            _weeklyItemInfo.item.GetComponent<WeeklyItemManager>().turnItem();
            _weeklyItemInfo.stairsCount = _stairsCount;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Needs stair 10 or later, an active coin buff, no pending gold stairs, no pig already out,
    /// and a mode other than MEGAVOLT or TIME_ATTACK. The cooldown is counted down first.
    /// </summary>
    private bool _createGoldPigItem(GameObject block)
    {
        if (_stairsCount < 10 || Singleton<GameData>.Instance.isActiveCoinBuff == false || _makeGoldStairsCount > 0
            || _goldPigInfo.item.GetComponent<GoldPigItemManager>().isActiveItem)
        {
            return false;
        }
        
        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT || Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
        {
            return false;
        }

        if(Singleton<GameData>.Instance.goldPigItemInfo.itemCount > 0)
        {
            Singleton<GameData>.Instance.goldPigItemInfo.itemCount--;
            return false;
        }

        int minNumber = 500;
        // The window starts above every coin threshold, which is at most 150. E.g. itemPer 1
        // matches rolls 500 and 501, and the window widens by one every _increaseGoldPigItemCount
        // stairs.
        int maxNumber = 500 + Singleton<GameData>.Instance.goldPigItemInfo.itemPer;

        if (_randomRange >= minNumber && _randomRange <= maxNumber)
        {
            _goldPigInfo.item.transform.localPosition = block.transform.localPosition + new Vector3(0, -0.6f, -1f);
            _goldPigInfo.stairsCount = _stairsCount;
            // After a spawn, the next 350 eligible blocks are skipped and the chance resets.
            Singleton<GameData>.Instance.goldPigItemInfo.itemCount = 350;
            Singleton<GameData>.Instance.goldPigItemInfo.itemPer = 1;
            _goldPigInfo.item.GetComponent<GoldPigItemManager>().turnItem();
            return true;
        }

        if(_stairsCount % _increaseGoldPigItemCount == 0)
            Singleton<GameData>.Instance.goldPigItemInfo.itemPer += 1; 

        return false;
    }

    private void _completeGetWeeklyItem()
    {
        _weeklyItemInfo.item = null;
    }

	/// <summary>
	/// Linear search of _coinList for a coin already keyed to this stair.
	/// </summary>
	private bool _existCoin(int stairsCount)
	{
		for (int i = 0; i < _coinList.Count; i++)
		{
			if (_coinList[i].stairsCount == stairsCount)
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// A stair that already has a coin keeps it and gets no gold coin. Otherwise a pooled coin
	/// worth 1 is placed, or a new one is created when the pool has none free.
	/// </summary>
	private void _createGoldStairsCoin(GameObject block, int stairsCount)
	{
		if (_existCoin(stairsCount))
		{
			return;
		}
		
		GameObject coin = MemoryPoolManager.getInstance().getObject(MemoryPoolManager.OBJECT_TYPE.COIN);
		
		if (coin == null)
		{
			coin = _setCoinObject();
		}
		
		coin.transform.localScale = new Vector3(1f, 1f, 1f);
		coin.transform.localPosition = block.transform.localPosition + new Vector3(1.05f, -0.2f, 1f);
		coin.GetComponent<CoinManager>().playAnimation("coin_turn");

        _coinList.Add(new CoinInfo(stairsCount, 1, coin));
	}

	/// <summary>
	/// Rolls _randomRange for this block and places at most one pickup. REALTIME returns before the
	/// roll, so the previous value of _randomRange is left in place.
	/// </summary>
	private void _createCoin(GameObject block)
	{
        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
        {
            return;
        }

		int coinSpawn = 150;        
		
        _randomRange = UnityEngine.Random.Range(0, 1000);

		if (Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS)
		{
			// Checked after the increment, so only the first bonus-map block is skipped.
			if(_stairsCount <= 1)
			{
                return;
			}
			coinSpawn = 90;
			int bigCoinSpawn = 3;
			int greateCoinSpawn = 9;

			if(_stairsCount > 100)
			{
				greateCoinSpawn = 0;
				bigCoinSpawn = 0;
			}

			if (_stairsCount > 90)
			{
				coinSpawn = 50;
			}
			
			// The bonus map works in 0..99. Below 3 gives a GREATE_COIN worth 10, below 9 a
			// BIG_COIN worth 5, below coinSpawn a coin worth 1. E.g. roll 57 becomes 5, which
			// gives a BIG_COIN. From stair 91 the coin chance falls to 50, and past 100 both large
			// kinds stop.
			int randomRange = _randomRange / 10;
			if (randomRange < coinSpawn)
			{
				if (randomRange < bigCoinSpawn)
				{
					GameObject coin = MemoryPoolManager.getInstance().getObject(MemoryPoolManager.OBJECT_TYPE.GREATE_COIN);
					
					if (coin == null)
					{
						coin = _setGreateCoinObject();
					}
					
					coin.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
					coin.transform.localPosition = block.transform.localPosition + new Vector3(1.05f, -0.6f, -1f);
					coin.GetComponent<CoinManager>().playAnimation("coin_turn3");

					_coinList.Add(new CoinInfo(_stairsCount, 10, coin));
				}
				else if (randomRange < greateCoinSpawn)
				{
					GameObject coin = MemoryPoolManager.getInstance().getObject(MemoryPoolManager.OBJECT_TYPE.BIG_COIN);
					
					if (coin == null)
					{
						coin = _setBigCoinObject();
					}
					
					coin.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
					coin.transform.localPosition = block.transform.localPosition + new Vector3(1.05f, -0.6f, -1f);
					coin.GetComponent<CoinManager>().playAnimation("coin_turn2");
					
					_coinList.Add(new CoinInfo(_stairsCount, 5, coin));
				}
				else
				{
					GameObject coin = MemoryPoolManager.getInstance().getObject(MemoryPoolManager.OBJECT_TYPE.COIN);
					
					if (coin == null)
					{
						coin = _setCoinObject();
					}
					
					coin.transform.localScale = new Vector3(1f, 1f, 1f);
					coin.transform.localPosition = block.transform.localPosition + new Vector3(1.05f, -0.2f, -1f);
					coin.GetComponent<CoinManager>().playAnimation("coin_turn");
					
					_coinList.Add(new CoinInfo(_stairsCount, 1, coin));
				}
			}			
		}
		else
		{
            // The first nine stairs get no coin and no pickup.
            if (_stairsCount < 10)
            {
                return;
            }

			if (_stairsCount >= 200)
			{
				coinSpawn = 100;
			}
			
			// The big-coin threshold is 15 below stair 200, 10 from 200 to 499, and 20 from 500
			// on. coinSpawn is 150, dropping to 100 from stair 200.
			int bigCoinSpawn = 20;
			
			if (_stairsCount < 200)
			{
				bigCoinSpawn = 15;
			}
			else if (_stairsCount < 500)
			{
				bigCoinSpawn = 10;
			}
			
			int randomRange = _randomRange;

            // At most one pickup per block, in priority order: dragon egg, bonus letter, weekly
            // item, gold pig, then coins. E.g. at stair 150 a roll of 12 gives a big coin worth 5,
            // 120 a coin worth 1, and 600 nothing unless the gold pig window covers it.
            if (_createDragonEgg(block) == false)
            {
                // The && short-circuits, so _createBonusItem and its cooldown countdown run only
                // while a letter is still missing.
                if ((_isActiveBonusItem && _createBonusItem(block)) == false)
                {
                    if (_createWeeklyItem(block) == false)
                    {
                        if (_createGoldPigItem(block) == false)
                        {
                            
                            if (randomRange < bigCoinSpawn)
                            {
                                GameObject coin = MemoryPoolManager.getInstance().getObject(MemoryPoolManager.OBJECT_TYPE.BIG_COIN);

                                if (coin == null)
                                {
                                    coin = _setBigCoinObject();
                                }

                                coin.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
                                coin.transform.localPosition = block.transform.localPosition + new Vector3(1.05f, -0.6f, 1f);
                                coin.GetComponent<CoinManager>().playAnimation("coin_turn2");

                                _coinList.Add(new CoinInfo(_stairsCount, 5, coin));
                            }
                            else if (randomRange < coinSpawn)
                            {
                                GameObject coin = MemoryPoolManager.getInstance().getObject(MemoryPoolManager.OBJECT_TYPE.COIN);

                                if (coin == null)
                                {
                                    coin = _setCoinObject();
                                }

                                coin.transform.localScale = new Vector3(1f, 1f, 1f);
                                coin.transform.localPosition = block.transform.localPosition + new Vector3(1.05f, -0.2f, 1f);
                                coin.GetComponent<CoinManager>().playAnimation("coin_turn");

                                _coinList.Add(new CoinInfo(_stairsCount, 1, coin));
                            }
                        }
                    }
                }
			}
		} 
	}

	/// <summary>
	/// Trims the global pools between runs. The surplus beyond 25 coins and 2 big coins is removed,
	/// e.g. 31 pooled coins lose 6. Then the gold-stairs effect, coin and big coin lists are reset.
	/// </summary>
	public void removeStage()
	{
		MemoryPoolManager.getInstance().removeObject(MemoryPoolManager.OBJECT_TYPE.GREATE_COIN);

		int objectCount = MemoryPoolManager.getInstance().getObjectList(MemoryPoolManager.OBJECT_TYPE.COIN).Count;

		if (objectCount > 25)
		{
			MemoryPoolManager.getInstance().removeObject(MemoryPoolManager.OBJECT_TYPE.COIN, (objectCount - 25));
		}

		objectCount = MemoryPoolManager.getInstance().getObjectList(MemoryPoolManager.OBJECT_TYPE.BIG_COIN).Count;

		if (objectCount > 2)
		{
			MemoryPoolManager.getInstance().removeObject(MemoryPoolManager.OBJECT_TYPE.BIG_COIN, (objectCount - 2));
		}
		
		MemoryPoolManager.getInstance().resetObjectList(MemoryPoolManager.OBJECT_TYPE.EFFECT_GOLDSTAIRS);
		MemoryPoolManager.getInstance().resetObjectList(MemoryPoolManager.OBJECT_TYPE.COIN);
		MemoryPoolManager.getInstance().resetObjectList(MemoryPoolManager.OBJECT_TYPE.BIG_COIN);
    }

	
	/// <summary>
	/// Destroys the whole stage object. Unity applies Destroy at the end of the frame.
	/// </summary>
	public void Reset()
	{
        Debug.Log("reset");

		Destroy(gameObject);
    }
	
	void Start()
	{

	}

	/// <summary>
	/// Pays out whatever was placed on the stair the player just reached. That is the first
	/// matching coin, the first matching bonus letter, and at most one of weekly item, gold pig or
	/// dragon egg.
	/// </summary>
	public void getCoin()
	{
        // 코인 데이터 
		for (int i = 0; i < _coinList.Count; i++)
		{
			// Keys are 1-based, so the player's stair StaircaseCount matches key StaircaseCount +
			// 1. Entries are not removed here. removeBlock drops them later.
			if (_coinList[i].stairsCount == (Singleton<GameData>.Instance.StaircaseCount + 1))
			{
				_coinList[i].coin.GetComponent<CoinManager>().getAnimation();

				int addCount = _coinList[i].count;

                // The whole part of the multiplier scales the coin, and the fraction builds up
                // across pickups. E.g. multipleCoin 1.5 on a 1-coin pickup pays 1 and carries 0.5,
                // and the next pickup reaches 1.0 and pays 2.
                if (Singleton<GameData>.Instance.isActiveCoinBuff && Singleton<UserData>.Instance.multipleCoin > 1)
                {
					int addCoinCount = (int)Singleton<UserData>.Instance.multipleCoin;

					addCount *= addCoinCount;
					
                    Singleton<UserData>.Instance.multipleDecimalCoin += Singleton<UserData>.Instance.multipleCoin - (int)Singleton<UserData>.Instance.multipleCoin;

                    if (Singleton<UserData>.Instance.multipleDecimalCoin >= 1)
                    {
                        addCount++;
                        Singleton<UserData>.Instance.multipleDecimalCoin--;
                    }
                }

				Singleton<UserData>.Instance.coinCount += addCount;
				Singleton<GameData>.Instance.bonusInfo.coinCount += addCount;
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GameUICoinBg.GetComponent<UICoin>().updateUI();

				break;
			}
		}

		for (int i = 0; i < _bonusItemList.Count; i++)
		{
			if (_bonusItemList[i].stairsCount == (Singleton<GameData>.Instance.StaircaseCount + 1))
			{				
				GameData.BONUS_TYPE bonusType = _bonusItemList[i].bonusItem.GetComponent<BonusManager>().bonusType;

				switch(bonusType)
				{
				case GameData.BONUS_TYPE.B:
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextB.SetActive(true);
					break;
				case GameData.BONUS_TYPE.O:
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextO.SetActive(true);
					break;
				case GameData.BONUS_TYPE.N:
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextN.SetActive(true);
					break;
				case GameData.BONUS_TYPE.U:
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextU.SetActive(true);
					break;
				case GameData.BONUS_TYPE.S:
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextS.SetActive(true);
					break;
				}

				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusBg.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusBg.GetComponent<BonusBgManager>().showBonusBg();

				_bonusItemList[i].bonusItem.GetComponent<BonusManager>().getAnimation();

				// Saved as collected, and the growth interval doubles, so the spawn chance rises
				// more slowly for the remaining letters.
				Singleton<UserData>.Instance.bonusDictionary[bonusType] = true;
				_increaseBonusCount = _increaseBonusCount * 2;
				break;
			}
		}

        // 주간 미션 아이템
        if (_weeklyItemInfo.stairsCount == (Singleton<GameData>.Instance.StaircaseCount + 1) 
            && _weeklyItemInfo.item != null && _weeklyItemInfo.item.GetComponent<WeeklyItemManager>().isActiveItem)
        {
            // Each stair pays at most one of weekly item, gold pig and dragon egg, in that order.
            // The weekly count is saved as soon as it changes.
            _weeklyItemInfo.item.GetComponent<WeeklyItemManager>().getItem();
            
            Singleton<UserData>.Instance.weeklyItemCount++;
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_ITEM_COUNT, Singleton<UserData>.Instance.weeklyItemCount.ToString());
        }
        // 황금마차
        else if (_goldPigInfo.stairsCount == (Singleton<GameData>.Instance.StaircaseCount + 1)
                 && _goldPigInfo.item != null && _goldPigInfo.item.GetComponent<GoldPigItemManager>().isActiveItem)
        {
            _goldPigInfo.item.GetComponent<GoldPigItemManager>().getItem();
			// Twenty gold stairs are granted. _createGoldStairs converts built blocks ahead of the
			// player first, and _createBlock spends the rest of the count on new blocks.
			_makeGoldStairsCount = 20;
			
			_createGoldStairs();
            _increaseGoldPigItemCount = _increaseGoldPigItemCount * 2; 
        }
        // 드래곤
        else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON && _dragonEggInfo.item != null 
                 && _dragonEggInfo.stairsCount == (Singleton<GameData>.Instance.StaircaseCount + 1))
        {
            _dragonEggInfo.item.GetComponent<DragonEggManager>().getItem();
            
            Singleton<UserData>.Instance.dragonEgg++;
            // Both the saved total and this run's count go up, and the total is written to save
            // data at once.
            Singleton<GameData>.Instance.dragonEggCount++;
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.DRAGON_EGG, Singleton<UserData>.Instance.dragonEgg.ToString());
        }
    }

    private void _setBlockObjectList(int count)
    {
        // 싱글톤으로 관리하기 때문에 만들어져 있을때는 초기화 하지 않도록 조건 삽입 
        if (MemoryPoolManager.getInstance().getObjectList(MemoryPoolManager.OBJECT_TYPE.BLOCK).Count > 0)
        {
            return;
        }

        for (int i = 0; i < count; ++i )
        {
            _setBlockObject();
        }
    }

    /// <summary>
    /// Creates one block under GameMgr, registers it in the BLOCK pool and marks it as in use.
    /// </summary>
    private GameObject _setBlockObject()
    {
        GameObject blockObject = Instantiate(prefabBlock);
        blockObject.transform.parent = Singleton<GameData>.Instance.GameMgr.transform;
        MemoryPoolManager.getInstance().setObject(MemoryPoolManager.OBJECT_TYPE.BLOCK, blockObject);
        blockObject.GetComponent<MemoryPoolObject>().setUse(true);

        return blockObject;
    }

	private void _setCoinObjectList(int count)
	{
		// 싱글톤으로 관리하기 때문에 만들어져 있을때는 초기화 하지 않도록 조건 삽입 
		if (MemoryPoolManager.getInstance().getObjectList(MemoryPoolManager.OBJECT_TYPE.COIN).Count > 0)
		{
			return;
		}
		
		for (int i = 0; i < count; ++i )
		{
			_setCoinObject();
		}
	}
	
	/// <summary>
	/// Creates one coin under GameMgr and registers it in the pool. Callers use the returned object
	/// directly when the pool had none free.
	/// </summary>
	private GameObject _setCoinObject()
	{
		GameObject coinObject = Instantiate(prefabCoin);
		coinObject.transform.parent = Singleton<GameData>.Instance.GameMgr.transform;
		MemoryPoolManager.getInstance().setObject(MemoryPoolManager.OBJECT_TYPE.COIN, coinObject);
        return coinObject;
	}
	
	private void _setBigCoinObjectList(int count)
	{
		// 싱글톤으로 관리하기 때문에 만들어져 있을때는 초기화 하지 않도록 조건 삽입 
		if (MemoryPoolManager.getInstance().getObjectList(MemoryPoolManager.OBJECT_TYPE.BIG_COIN).Count > 0)
		{
			return;
		}
		
		for (int i = 0; i < count; ++i )
		{
			_setBigCoinObject();
		}
	}
	
	/// <summary>
	/// Same as _setCoinObject for the BIG_COIN pool, which _createCoin uses for 5-coin pickups.
	/// </summary>
	private GameObject _setBigCoinObject()
	{
		GameObject coinObject = Instantiate(prefabBigCoin);
		coinObject.transform.parent = Singleton<GameData>.Instance.GameMgr.transform;
		MemoryPoolManager.getInstance().setObject(MemoryPoolManager.OBJECT_TYPE.BIG_COIN, coinObject);
        return coinObject;
	}

	/// <summary>
	/// Creates the GREATE_COIN kind, which only the bonus map uses, for 10-coin pickups.
	/// </summary>
	private GameObject _setGreateCoinObject()
	{
		GameObject coinObject = Instantiate(prefabBigCoin2);
		coinObject.transform.parent = Singleton<GameData>.Instance.GameMgr.transform;
		MemoryPoolManager.getInstance().setObject(MemoryPoolManager.OBJECT_TYPE.GREATE_COIN, coinObject);
        return coinObject;
	}

	/// <summary>
	/// Fills the pool with 20 effects, matching the 20 gold stairs one gold pig grants.
	/// _createEffectGoldStairs simply skips the effect when none is free.
	/// </summary>
	private void _setEffectGoldStairs()
	{
		// 싱글톤으로 관리하기 때문에 만들어져 있을때는 초기화 하지 않도록 조건 삽입 
		if (MemoryPoolManager.getInstance().getObjectList(MemoryPoolManager.OBJECT_TYPE.EFFECT_GOLDSTAIRS).Count > 0)
		{
			return;
		}

		for (int i = 0; i < 20; ++i )
		{
			GameObject coinObject = Instantiate(prefabEffectGoldStairs);
			coinObject.transform.parent = Singleton<GameData>.Instance.GameMgr.transform;
			MemoryPoolManager.getInstance().setObject(MemoryPoolManager.OBJECT_TYPE.EFFECT_GOLDSTAIRS, coinObject);
		}
	}

	private void _createEffectGoldStairs(GameObject block)
	{
		GameObject getStairs = MemoryPoolManager.getInstance().getObject(MemoryPoolManager.OBJECT_TYPE.EFFECT_GOLDSTAIRS);
		if (getStairs != null)
		{
			getStairs.transform.localScale = new Vector3(1.1f, 1.1f, 1f);
			getStairs.transform.localPosition = block.transform.localPosition + new Vector3(1.1f, -0.6f, 0f);
			getStairs.GetComponent<GoldStairsEffectManager>().playAnimation();
		}		
	}

	/// <summary>
	/// Converts built blocks from the stair after the player's to the end of the list, up to the
	/// pending count. E.g. with the player at 30 and 40 blocks built, indices 31 to 39 turn gold (9
	/// blocks), and 11 are left for _createBlock. Their coins use i + 1 as the 1-based key.
	/// </summary>
	private void _createGoldStairs()
	{
		Debug.Log("STAIRS COUNT = " + Singleton<GameData>.Instance.StaircaseCount + "   MAX BLOCK = " + listStage[StageNumber].listBlockInfo.Count);

		for (int i = (Singleton<GameData>.Instance.StaircaseCount + 1); i < listStage[StageNumber].listBlockInfo.Count; i++)
		{
			listStage[StageNumber].listBlockInfo[i].GetComponent<tk2dSprite>().SetSprite(GOLDSTAIRS_NAME);
			_createGoldStairsCoin(listStage[StageNumber].listBlockInfo[i], (i + 1));
			_createEffectGoldStairs(listStage[StageNumber].listBlockInfo[i]);

			_makeGoldStairsCount--;

			if (_makeGoldStairsCount <= 0)
			{
				_makeGoldStairsCount = 0;
				break;
			}
		}	
	}

    private void completePvpTicketGetAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        if (_pvpTicketInfo.ticket != null)
        {
            Destroy(_pvpTicketInfo.ticket);
            _pvpTicketInfo.ticket = null;
        }
    }

	/// <summary>
	/// Destroys blocks by index below nextHeightCount - 50, along with their volt objects. E.g.
	/// with 120 rows built, blocks 0 to 69 go. List entries stay, so indices still match stair
	/// numbers.
	/// </summary>
	public void removeBlock()
	{
        for (int i = 0; i < (nextHeightCount - 50); i++)
        {
            Destroy(listStage[StageNumber].listBlockInfo[i]);

            if (listStageBlock[i].voltAni != null)
            {
                Destroy(listStageBlock[i].voltAni);
            }

            if (listStageBlock[i].voltMark != null)
            {
                Destroy(listStageBlock[i].voltMark);
            }

            if (listStageBlock[i].voltWarning != null)
            {
                Destroy(listStageBlock[i].voltWarning);
            }
        }

        // CreateStage walks the whole listBlock, so clearing it stops runs that are already built
        // from being laid again.
        stage1.listBlock.Clear();

        // Coins more than 10 stairs behind are only dropped from the list, not destroyed, since
        // they belong to the shared pool. The loop runs backwards so removals don't shift
        // unvisited entries.
        for (int i = _coinList.Count - 1; i >= 0; --i )
        {
            CoinInfo coinInfo = _coinList[i];

            if (coinInfo.stairsCount < (Singleton<GameData>.Instance.StaircaseCount - 10))
            {
                _coinList.Remove(coinInfo);
            }
        }

        for (int i = _bonusItemList.Count - 1; i >= 0; --i)
        {
            BonusInfo bonusInfo = _bonusItemList[i];
            
            // Bonus items are not pooled, so they are destroyed along with their entry.
            if (bonusInfo.stairsCount < (Singleton<GameData>.Instance.StaircaseCount - 10))
            {
                Destroy (bonusInfo.bonusItem);
                _bonusItemList.Remove(bonusInfo);
            }
        }
	}
	
	/// <summary>
	/// Frees old blocks, adds new runs to stage1, and lays them after the current offsets.
	/// </summary>
	public void NextBlock()
	{
        removeBlock();

		// The HARD list passes only pairs whose first number is at most 6 and second at most 7.
		// The other list also includes the pairs ending in 8 and 9 and the rows starting with 7, 8
		// and 9.
		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
		{
			stage1.AddRandomBlcokType(4,
				blockType1_1, blockType1_2, blockType1_2, blockType1_2, blockType1_3, blockType1_3, blockType1_3, blockType1_3, blockType1_3, 
				blockType1_4, blockType1_4, blockType1_4, blockType1_4, blockType1_4, blockType1_5, blockType1_5, blockType1_5, blockType1_5, 
				blockType1_5, blockType1_6, blockType1_6, blockType1_6, blockType1_7, blockType2_1, blockType2_1, blockType2_1, blockType2_2, 
				blockType2_2, blockType2_2, blockType2_3, blockType2_3, blockType2_3, blockType2_3, blockType2_3, blockType2_4, blockType2_4, 
				blockType2_4, blockType2_4, blockType2_4, blockType2_5, blockType2_5, blockType2_5, blockType2_5, blockType2_5, blockType2_6, 
				blockType2_6, blockType2_6, blockType2_7, blockType3_1, blockType3_1, blockType3_1, blockType3_2, blockType3_2, blockType3_2,
				blockType3_3, blockType3_3, blockType3_3, blockType3_3, blockType3_3, blockType3_4, blockType3_4, blockType3_4, blockType3_4,
				blockType3_4, blockType3_5, blockType3_5, blockType3_5, blockType3_5, blockType3_5, blockType3_6, blockType3_6, blockType3_6,
				blockType3_7, blockType4_1, blockType4_1, blockType4_1, blockType4_2, blockType4_2, blockType4_2, blockType4_3, blockType4_3, 
				blockType4_3, blockType4_3, blockType4_3, blockType4_4, blockType4_4, blockType4_4, blockType4_4, blockType4_4, blockType4_5, 
				blockType4_5, blockType4_5, blockType4_5, blockType4_5, blockType4_6, blockType4_6, blockType4_6, blockType4_7, blockType5_1, 
				blockType5_1, blockType5_1, blockType5_2, blockType5_2, blockType5_2, blockType5_3, blockType5_3, blockType5_3, blockType5_3, 
				blockType5_3, blockType5_4, blockType5_4, blockType5_4, blockType5_4, blockType5_4, blockType5_5, blockType5_5, blockType5_5,
				blockType5_5, blockType5_5, blockType5_6, blockType5_6, blockType5_6, blockType5_7, blockType6_1, blockType6_1, blockType6_1,
				blockType6_2, blockType6_2, blockType6_2, blockType6_3, blockType6_3, blockType6_3, blockType6_4, blockType6_4, blockType6_4, 
				blockType6_5, blockType6_5, blockType6_5, blockType6_6, blockType6_7);
		}
		else
		{
			stage1.AddRandomBlcokType(4,
				blockType1_1, blockType1_2, blockType1_2, blockType1_2, blockType1_3, blockType1_3, blockType1_3, blockType1_3, blockType1_3, 
				blockType1_4, blockType1_4, blockType1_4, blockType1_4, blockType1_4, blockType1_5, blockType1_5, blockType1_5, blockType1_5, 
				blockType1_5, blockType1_6, blockType1_6, blockType1_6, blockType1_7, blockType1_8, blockType1_9, blockType2_1, blockType2_1, 
				blockType2_1, blockType2_2, blockType2_2, blockType2_2, blockType2_3, blockType2_3, blockType2_3, blockType2_3, blockType2_3, 
				blockType2_4, blockType2_4, blockType2_4, blockType2_4, blockType2_4, blockType2_5, blockType2_5, blockType2_5, blockType2_5, 
				blockType2_5, blockType2_6, blockType2_6, blockType2_6, blockType2_7, blockType2_8, blockType2_9, blockType3_1, blockType3_1, 
				blockType3_1, blockType3_2, blockType3_2, blockType3_2, blockType3_3, blockType3_3, blockType3_3, blockType3_3, blockType3_3, 
				blockType3_4, blockType3_4, blockType3_4, blockType3_4, blockType3_4, blockType3_5, blockType3_5, blockType3_5, blockType3_5, 
				blockType3_5, blockType3_6, blockType3_6, blockType3_6, blockType3_7, blockType3_8, blockType3_9, blockType4_1, blockType4_1, 
				blockType4_1, blockType4_2, blockType4_2, blockType4_2, blockType4_3, blockType4_3, blockType4_3, blockType4_3, blockType4_3, 
				blockType4_4, blockType4_4, blockType4_4, blockType4_4, blockType4_4, blockType4_5, blockType4_5, blockType4_5, blockType4_5, 
				blockType4_5, blockType4_6, blockType4_6, blockType4_6, blockType4_7, blockType4_8, blockType4_9, blockType5_1, blockType5_1, 
				blockType5_1, blockType5_2, blockType5_2, blockType5_2, blockType5_3, blockType5_3, blockType5_3, blockType5_3, blockType5_3, 
				blockType5_4, blockType5_4, blockType5_4, blockType5_4, blockType5_4, blockType5_5, blockType5_5, blockType5_5, blockType5_5,
				blockType5_5, blockType5_6, blockType5_6, blockType5_6, blockType5_7, blockType5_8, blockType5_9, blockType6_1, blockType6_1,
				blockType6_1, blockType6_2, blockType6_2, blockType6_2, blockType6_3, blockType6_3, blockType6_3, blockType6_4, blockType6_4,
				blockType6_4, blockType6_5, blockType6_5, blockType6_5, blockType6_6, blockType6_7, blockType6_8, blockType6_9, blockType7_1, 
				blockType7_2, blockType7_3, blockType7_4, blockType7_5, blockType7_6, blockType7_7, blockType7_8, blockType7_9, blockType8_1, 
				blockType8_2, blockType8_3, blockType8_4, blockType8_5, blockType8_6, blockType8_7, blockType8_8, blockType8_9, blockType9_1, 
				blockType9_2, blockType9_3, blockType9_4, blockType9_5, blockType9_6, blockType9_7, blockType9_8, blockType9_9);
		}
		
		// Lays only the newly added runs, because removeBlock cleared the old ones.
		CreateStage();
	}
}

/*
 * Builds a vertically scrolling background from four tk2d sprite tiles that are recycled as they
 * leave the bottom. initScrollingMap picks, for one map, an ordered list of sprite names, a
 * loop-back index and a tile prefab. It then lays out four tiles one sprite height apart, or
 * reuses the existing ones. MapScrollingUpdate, driven from outside each step, pushes a target
 * object by speed and tweens this object after it. When the bottom tile drops below one tile
 * height, it moves that tile to the top with the next sprite name. Reset rewinds the same tiles
 * and counters to the start of the sequence; both it and the update need initScrollingMap to have
 * run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScrollingMap : MonoBehaviour
{
    /// <summary>
    /// Prefab chosen by initScrollingMap for the current map; its sprite bounds set SpriteSize and
    /// it is the template for new tiles.
    /// </summary>
    private GameObject _bgObj;
    /// <summary>
    /// The live tiles, children of this object; their list order never changes, and countIndex and
    /// endBg index into it round robin.
    /// </summary>
    public List<GameObject> listBG = new List<GameObject>();
    public GameObject BG_Prefab;
    public GameObject BG_Prefab10;
    public GameObject BG_Prefab11;
    public GameObject BG_Prefab2;
    public GameObject BG_Prefab3;
    public GameObject BG_Prefab4;
    public GameObject BG_Prefab5;
    public GameObject BG_Prefab6;
    public GameObject BG_Prefab7;
    public GameObject BG_Prefab8;
    public GameObject BG_Prefab9;
    /// <summary>
    /// Index in listBG of the lowest tile, the next one to be moved to the top; it wraps to 0 after
    /// the last tile.
    /// </summary>
    private int countIndex;
    /// <summary>
    /// Sprite names for the current map in the order they scroll in; names may repeat to reuse the
    /// same art.
    /// </summary>
    private List<string> bgTypeList = new List<string>();
    /// <summary>
    /// Index in listBG of the highest tile, above which a recycled tile is placed; 3 matches a
    /// fresh stack where tile 3 sits at y = 3 × height.
    /// </summary>
    private int endBg = 3;
    private GameObject _myObject;
    /// <summary>
    /// Index into bgTypeList of the next sprite to show; after the initial layout it is 4.
    /// </summary>
    private int nextMap;
    /// <summary>
    /// Index that nextMap jumps back to once the list is used up, so names from here to the end
    /// repeat forever while earlier ones show only once.
    /// </summary>
    private int rollingMap;
    /// <summary>
    /// Bounds size of the prefab sprite; its y is both the spacing between tiles and the recycle
    /// threshold.
    /// </summary>
    private Vector2 SpriteSize;
    /// <summary>
    /// Amount objTarget moves along y on each MapScrollingUpdate call; a negative value moves it
    /// down.
    /// </summary>
    public float speed = -0.4f;
    /// <summary>
    /// Object pushed by speed each step; this object is tweened toward its position.
    /// </summary>
    public GameObject objTarget;
    /// <summary>
    /// Map whose tiles currently exist; null until the first init, then used to tell a map change
    /// (rebuild tiles) from a repeat of the same map (reuse tiles).
    /// </summary>
    private GameData.MAP_ID? _selectedMapID;

    private void Awake()
    {
        // Cached for the iTween calls that move this object.
        _myObject = gameObject;
    }

    private void Start()
    {
        // The first layout uses the map chosen in the shared UserData instance.
        initScrollingMap(Singleton<UserData>.Instance.selectedMapID);
    }

    public void initScrollingMap(GameData.MAP_ID mapID)
    {
        this.bgTypeList.Clear();
        this.nextMap = 0;
        // On a switch to a different map the old tiles are destroyed, so the block below
        // instantiates a fresh set from the new prefab; on the first call listBG is already empty.
        if (_selectedMapID != null && _selectedMapID.Value != mapID)
        {
            for (int j = 0; j < listBG.Count; j++)
                Destroy(listBG[j]);
            listBG.Clear();
        }

        // Each case fills the name list, sets the loop index and picks the prefab. Maps checked
        // through GameData use, while locked, a list whose first few names carry an _off suffix
        // and whose other names match the unlocked list.
        switch (mapID)
        {
            case GameData.MAP_ID.MAP_CITY:
                this.bgTypeList.AddRange(new string[] { "bg_a_1", "bg_a_2", "bg_a_3", "bg_a_4", "bg_a_5", "bg_a_6", "bg_a_7", "bg_a_8", "bg_b_1", "bg_b_2", "bg_b_3", "bg_b_4", "bg_c_1", "bg_c_2", "bg_c_3", "bg_d_1", "bg_d_2", "bg_d_3", "bg_d_4", "bg_e_1", "bg_e_2", "bg_d_1", "bg_d_2", "bg_d_3", "bg_d_4", "bg_f_1", "bg_f_2", "bg_d_1", "bg_d_2", "bg_d_3", "bg_d_4", "bg_g_1", "bg_g_2", "bg_d_1", "bg_d_2", "bg_d_3", "bg_d_4" });
                // The city list has 37 names and entries 33 to 36 are bg_d_1 to bg_d_4, so after
                // one full pass only those four repeat.
                this.rollingMap = 33;
                this._bgObj = this.BG_Prefab;
                break;

            case GameData.MAP_ID.MAP_JUNGLE:
                if(Singleton<GameData>.Instance.getIsUnlockMap(mapID))
                    this.bgTypeList.AddRange(new string[] { "bg2_a_1", "bg2_a_2", "bg2_a_3", "bg2_a_4", "bg2_a_5", "bg2_a_6", "bg2_a_7", "bg2_a_8", "bg2_a_9", "bg2_a_10", "bg2_a_11", "bg2_a_12", "bg2_a_13", "bg2_a_14", "bg2_a_15", "bg2_a_16", "bg2_a_17", "bg2_a_18", "bg2_a_19", "bg2_a_20", "bg2_a_21", "bg2_b_1", "bg2_b_2", "bg2_c_1", "bg2_c_2", "bg2_b_1", "bg2_b_2", "bg2_b_1", "bg2_b_2", "bg2_d_1", "bg2_d_2", "bg2_d_3", "bg2_b_1", "bg2_b_2", "bg2_e_1", "bg2_e_2", "bg2_e_3", "bg2_b_1", "bg2_b_2", "bg2_f_1", "bg2_f_2", "bg2_b_1", "bg2_b_2", "bg2_d_1", "bg2_d_2", "bg2_d_3" });
                else
                    this.bgTypeList.AddRange(new string[] { "bg2_a_1_off", "bg2_a_2_off", "bg2_a_3_off", "bg2_a_4", "bg2_a_5", "bg2_a_6", "bg2_a_7", "bg2_a_8", "bg2_a_9", "bg2_a_10", "bg2_a_11", "bg2_a_12", "bg2_a_13", "bg2_a_14", "bg2_a_15", "bg2_a_16", "bg2_a_17", "bg2_a_18", "bg2_a_19", "bg2_a_20", "bg2_a_21", "bg2_b_1", "bg2_b_2", "bg2_c_1", "bg2_c_2", "bg2_b_1", "bg2_b_2", "bg2_b_1", "bg2_b_2", "bg2_d_1", "bg2_d_2", "bg2_d_3", "bg2_b_1", "bg2_b_2", "bg2_e_1", "bg2_e_2", "bg2_e_3", "bg2_b_1", "bg2_b_2", "bg2_f_1", "bg2_f_2", "bg2_b_1", "bg2_b_2", "bg2_d_1", "bg2_d_2", "bg2_d_3" });

                rollingMap = 41;
                _bgObj = BG_Prefab2;
                break;

            case GameData.MAP_ID.MAP_SPACECITY:
                if (Singleton<GameData>.Instance.getIsUnlockMap(mapID))
                    this.bgTypeList.AddRange(new string[] { "bg3_a_1", "bg3_a_2", "bg3_a_3", "bg3_a_4", "bg3_a_5", "bg3_a_6", "bg3_a_7", "bg3_a_8", "bg3_a_9", "bg3_a_10", "bg3_a_11", "bg3_a_12", "bg3_a_13", "bg3_a_14", "bg3_a_15", "bg3_a_16", "bg3_a_17", "bg3_a_18", "bg3_a_19", "bg3_a_20", "bg3_a_21", "bg3_a_22", "bg3_a_23", "bg2_b_1", "bg2_b_2", "bg2_b_1", "bg3_b_1", "bg3_b_2", "bg2_b_1", "bg2_b_2", "bg3_c_1", "bg3_c_2", "bg2_b_1", "bg2_b_2", "bg3_d_1", "bg3_d_2", "bg2_b_1", "bg2_b_2", "bg3_e_1", "bg3_e_2", "bg2_b_1", "bg2_b_2", "bg3_f_1", "bg3_f_2" });
                else
                    this.bgTypeList.AddRange(new string[] { "bg3_a_1_off", "bg3_a_2_off", "bg3_a_3_off", "bg3_a_4", "bg3_a_5", "bg3_a_6", "bg3_a_7", "bg3_a_8", "bg3_a_9", "bg3_a_10", "bg3_a_11", "bg3_a_12", "bg3_a_13", "bg3_a_14", "bg3_a_15", "bg3_a_16", "bg3_a_17", "bg3_a_18", "bg3_a_19", "bg3_a_20", "bg3_a_21", "bg3_a_22", "bg3_a_23", "bg2_b_1", "bg2_b_2", "bg2_b_1", "bg3_b_1", "bg3_b_2", "bg2_b_1", "bg2_b_2", "bg3_c_1", "bg3_c_2", "bg2_b_1", "bg2_b_2", "bg3_d_1", "bg3_d_2", "bg2_b_1", "bg2_b_2", "bg3_e_1", "bg3_e_2", "bg2_b_1", "bg2_b_2", "bg3_f_1", "bg3_f_2" });

                rollingMap = 37;
                this._bgObj = this.BG_Prefab3;
                break;

            case GameData.MAP_ID.MAP_TOWER:
                if (Singleton<GameData>.Instance.getIsUnlockMap(mapID))
                    this.bgTypeList.AddRange(new string[] { "bg4_a_1", "bg4_a_2", "bg4_a_3", "bg4_b_1", "bg4_b_2", "bg4_d_1", "bg4_d_2", "bg4_c_1", "bg4_c_2", "bg4_e_1", "bg4_e_2", "bg4_b_1", "bg4_b_2", "bg4_f_1", "bg4_f_2", "bg4_c_1", "bg4_c_2", "bg4_g_1", "bg4_g_2", "bg4_b_1", "bg4_b_2", "bg4_h_1", "bg4_h_2", "bg4_c_1", "bg4_c_2", "bg4_i_1", "bg4_i_2", "bg4_b_1", "bg4_b_2", "bg4_j_1", "bg4_j_2", "bg4_c_1", "bg4_c_2" });
                else
                    this.bgTypeList.AddRange(new string[] { "bg4_a_1_off", "bg4_a_2_off", "bg4_a_3_off", "bg4_b_1", "bg4_b_2", "bg4_d_1", "bg4_d_2", "bg4_c_1", "bg4_c_2", "bg4_e_1", "bg4_e_2", "bg4_b_1", "bg4_b_2", "bg4_f_1", "bg4_f_2", "bg4_c_1", "bg4_c_2", "bg4_g_1", "bg4_g_2", "bg4_b_1", "bg4_b_2", "bg4_h_1", "bg4_h_2", "bg4_c_1", "bg4_c_2", "bg4_i_1", "bg4_i_2", "bg4_b_1", "bg4_b_2", "bg4_j_1", "bg4_j_2", "bg4_c_1", "bg4_c_2" });

                rollingMap = 23;
                _bgObj = BG_Prefab4;
                break;

            case GameData.MAP_ID.MAP_TREE:
                if (Singleton<GameData>.Instance.getIsUnlockMap(mapID))
                    this.bgTypeList.AddRange(new string[] { "bg5_a_1", "bg5_a_2", "bg5_a_3", "bg5_a_4", "bg5_a_5", "bg5_a_6", "bg5_a_7", "bg5_a_8", "bg5_a_9", "bg5_a_10", "bg5_a_11", "bg5_a_12", "bg5_a_13", "bg5_a_14", "bg5_a_15", "bg5_a_16", "bg5_a_17", "bg5_a_18", "bg5_a_19", "bg5_a_20", "bg5_a_21", "bg5_a_22", "bg5_a_23", "bg5_a_24", "bg5_a_25", "bg5_a_26", "bg5_a_27", "bg5_a_28", "bg5_a_29", "bg5_a_30", "bg5_b_1", "bg5_b_2", "bg5_b_3" });
                else
                    this.bgTypeList.AddRange(new string[] { "bg5_a_1_off", "bg5_a_2_off", "bg5_a_3_off", "bg5_a_4", "bg5_a_5", "bg5_a_6", "bg5_a_7", "bg5_a_8", "bg5_a_9", "bg5_a_10", "bg5_a_11", "bg5_a_12", "bg5_a_13", "bg5_a_14", "bg5_a_15", "bg5_a_16", "bg5_a_17", "bg5_a_18", "bg5_a_19", "bg5_a_20", "bg5_a_21", "bg5_a_22", "bg5_a_23", "bg5_a_24", "bg5_a_25", "bg5_a_26", "bg5_a_27", "bg5_a_28", "bg5_a_29", "bg5_a_30", "bg5_b_1", "bg5_b_2", "bg5_b_3" });

                rollingMap = 27;
                _bgObj = BG_Prefab5;
                break;

            case GameData.MAP_ID.MAP_CANDY:
                if (Singleton<GameData>.Instance.getIsUnlockMap(mapID))
                    this.bgTypeList.AddRange(new string[] { "bg7_a_1", "bg7_a_2", "bg7_a_3", "bg7_a_4", "bg7_a_5", "bg7_a_6", "bg7_a_7", "bg7_a_8", "bg7_a_9", "bg7_a_10", "bg7_a_11", "bg7_a_12", "bg7_a_13", "bg7_a_14", "bg7_a_15", "bg7_a_16", "bg7_a_17", "bg7_b_1", "bg7_b_2", "bg7_b_3", "bg7_b_4", "bg7_b_5", "bg7_b_6", "bg7_b_7", "bg7_b_8" });
                else
                    this.bgTypeList.AddRange(new string[] { "bg7_a_1_off", "bg7_a_2_off", "bg7_a_3_off", "bg7_a_4_off", "bg7_a_5", "bg7_a_6", "bg7_a_7", "bg7_a_8", "bg7_a_9", "bg7_a_10", "bg7_a_11", "bg7_a_12", "bg7_a_13", "bg7_a_14", "bg7_a_15", "bg7_a_16", "bg7_a_17", "bg7_b_1", "bg7_b_2", "bg7_b_3", "bg7_b_4", "bg7_b_5", "bg7_b_6", "bg7_b_7", "bg7_b_8" });

                rollingMap = 18;
                this._bgObj = this.BG_Prefab6;
                break;

            case GameData.MAP_ID.MAP_CEMETERY:
                if (Singleton<GameData>.Instance.getIsUnlockMap(mapID))
                    this.bgTypeList.AddRange(new string[] { "bg8_a_1", "bg8_a_2", "bg8_a_3", "bg8_a_4", "bg8_a_5", "bg8_a_6", "bg8_a_7", "bg8_a_8", "bg8_a_9", "bg8_a_10", "bg8_a_11", "bg8_a_12", "bg8_a_13", "bg8_b_1", "bg8_b_2", "bg8_c_1", "bg8_c_2", "bg8_d_1", "bg8_d_2", "bg8_e_1", "bg8_e_2", "bg8_h_1", "bg8_h_2" });
                else
                    this.bgTypeList.AddRange(new string[] { "bg8_a_1_off", "bg8_a_2_off", "bg8_a_3_off", "bg8_a_4_off", "bg8_a_5", "bg8_a_6", "bg8_a_7", "bg8_a_8", "bg8_a_9", "bg8_a_10", "bg8_a_11", "bg8_a_12", "bg8_a_13", "bg8_b_1", "bg8_b_2", "bg8_c_1", "bg8_c_2", "bg8_d_1", "bg8_d_2", "bg8_e_1", "bg8_e_2", "bg8_h_1", "bg8_h_2" });

                rollingMap = 17;
                _bgObj = BG_Prefab7;
                break;

            case GameData.MAP_ID.MAP_CHINA:
                if (Singleton<GameData>.Instance.getIsUnlockMap(mapID))
                    this.bgTypeList.AddRange(new string[] { "bg9_a_1", "bg9_a_2", "bg9_a_3", "bg9_a_4", "bg9_a_5", "bg9_a_6", "bg9_a_7", "bg9_a_8", "bg9_a_9", "bg9_a_10", "bg9_a_11", "bg9_a_12", "bg9_a_13", "bg9_a_14", "bg9_a_15", "bg9_a_16", "bg9_a_17", "bg9_b_1", "bg9_b_2", "bg9_c_1", "bg9_c_2", "bg9_c_3", "bg9_b_1", "bg9_b_2", "bg9_d_1", "bg9_d_2", "bg9_b_1", "bg9_b_2", "bg9_e_1", "bg9_e_2", "bg9_b_1", "bg9_b_2", "bg9_f_1", "bg9_f_2", "bg9_f_3", "bg9_f_4", "bg9_b_1", "bg9_b_2", "bg9_g_1" });
                else
                    this.bgTypeList.AddRange(new string[] { "bg9_a_1_off", "bg9_a_2_off", "bg9_a_3_off", "bg9_a_4_off", "bg9_a_5", "bg9_a_6", "bg9_a_7", "bg9_a_8", "bg9_a_9", "bg9_a_10", "bg9_a_11", "bg9_a_12", "bg9_a_13", "bg9_a_14", "bg9_a_15", "bg9_a_16", "bg9_a_17", "bg9_b_1", "bg9_b_2", "bg9_c_1", "bg9_c_2", "bg9_c_3", "bg9_b_1", "bg9_b_2", "bg9_d_1", "bg9_d_2", "bg9_b_1", "bg9_b_2", "bg9_e_1", "bg9_e_2", "bg9_b_1", "bg9_b_2", "bg9_f_1", "bg9_f_2", "bg9_f_3", "bg9_f_4", "bg9_b_1", "bg9_b_2", "bg9_g_1" });

                rollingMap = 17;
                _bgObj = BG_Prefab9;
                break;

            case GameData.MAP_ID.MAP_ARCADE:
                if (Singleton<GameData>.Instance.getIsUnlockMap(mapID))
                    this.bgTypeList.AddRange(new string[] { "bg10_a_1", "bg10_a_2", "bg10_a_3", "bg10_a_4", "bg10_a_5", "bg10_a_6", "bg10_a_7", "bg10_a_8", "bg10_a_9", "bg10_a_10", "bg10_a_11", "bg10_a_12", "bg10_a_13", "bg10_a_14", "bg10_b_1", "bg10_b_2", "bg10_c_1", "bg10_c_2", "bg10_d_1", "bg10_d_2", "bg10_e_1", "bg10_e_2", "bg10_f_1", "bg10_f_2", "bg10_g_1", "bg10_g_2", "bg10_h_1", "bg10_h_2" });
                else
                    this.bgTypeList.AddRange(new string[] { "bg10_a_1_off", "bg10_a_2_off", "bg10_a_3_off", "bg10_a_4_off", "bg10_a_5", "bg10_a_6", "bg10_a_7", "bg10_a_8", "bg10_a_9", "bg10_a_10", "bg10_a_11", "bg10_a_12", "bg10_a_13", "bg10_a_14", "bg10_b_1", "bg10_b_2", "bg10_c_1", "bg10_c_2", "bg10_d_1", "bg10_d_2", "bg10_e_1", "bg10_e_2", "bg10_f_1", "bg10_f_2", "bg10_g_1", "bg10_g_2", "bg10_h_1", "bg10_h_2" });

                rollingMap = 20;
                _bgObj = BG_Prefab10;
                break;

            case GameData.MAP_ID.MAP_WINTER:
                if (Singleton<GameData>.Instance.getIsUnlockMap(mapID))
                    this.bgTypeList.AddRange(new string[] { "bg11_a_1", "bg11_a_2", "bg11_a_3", "bg11_a_4", "bg11_a_5", "bg11_a_6", "bg11_a_7", "bg11_a_8", "bg11_a_9", "bg11_a_10", "bg11_a_11", "bg11_a_12", "bg11_b_1", "bg11_b_2", "bg11_c_1", "bg11_c_2", "bg11_d_1", "bg11_d_2", "bg11_e_1", "bg11_e_2", "bg11_f_1", "bg11_f_2", "bg11_g_1", "bg11_g_2" });
                else
                    this.bgTypeList.AddRange(new string[] { "bg11_a_1_off", "bg11_a_2_off", "bg11_a_3_off", "bg11_a_4_off", "bg11_a_5", "bg11_a_6", "bg11_a_7", "bg11_a_8", "bg11_a_9", "bg11_a_10", "bg11_a_11", "bg11_a_12", "bg11_b_1", "bg11_b_2", "bg11_c_1", "bg11_c_2", "bg11_d_1", "bg11_d_2", "bg11_e_1", "bg11_e_2", "bg11_f_1", "bg11_f_2", "bg11_g_1", "bg11_g_2" });

                // Winter has 24 names with the loop at 12, so the twelve bg11_a names show once
                // and the b to g pairs then repeat; it shares BG_Prefab8 with the bonus map.
                rollingMap = 12;
                _bgObj = BG_Prefab8;
                break;

            case GameData.MAP_ID.MAP_BONUS:
                this.bgTypeList.AddRange(new string[] { "bg6_a_1", "bg6_a_2", "bg6_a_3", "bg6_a_4", "bg6_a_5", "bg6_a_6", "bg6_b_1", "bg6_b_2" });
                // Eight names with the loop at 6: after bg6_a_1 to bg6_a_6, only bg6_b_1 and
                // bg6_b_2 alternate.
                rollingMap = 6;
                _bgObj = BG_Prefab8;
                break;
        }

        // The counters are reset so that tile 0 is the bottom and tile 3 the top, matching the
        // layout below.
        countIndex = 0;
        endBg = 3;
        // Measured once on the prefab rather than per sprite, so every name in the list is treated
        // as having this height.
        SpriteSize = _bgObj.transform.GetComponent<tk2dSprite>().GetBounds().size;

        // index, 페이지 변경시 남아 있는 BG오브젝트들에 새로운 페이지 데이타 설정
        if (_selectedMapID == null || _selectedMapID.Value != mapID)
        {
            for (int i = 0; i < 4; i++)
            {
                // Example of the layout: with a height of 2 the four tiles sit at local y 0, 2, 4
                // and 6, show names 0 to 3, and leave nextMap at 4.
                GameObject gameObject = Instantiate(_bgObj, new Vector3(0, 0, 1), Quaternion.identity) as GameObject;
                gameObject.transform.parent = transform;
                gameObject.transform.localPosition = new Vector3(0, i * SpriteSize.y, 1);
                gameObject.GetComponent<tk2dSprite>().SetSprite(bgTypeList[nextMap]);
                nextMap++;
                listBG.Add(gameObject);
            }
        }
        else
        {
            // For the same map again, the tile objects are kept and only their sprites and
            // positions are reset, so nextMap ends at listBG.Count.
            for (int i = 0; i < listBG.Count; i++)
            {
                listBG[i].GetComponent<tk2dSprite>().SetSprite(bgTypeList[nextMap]);
                listBG[i].transform.localPosition = new Vector3(0, i * SpriteSize.y, 1);
                nextMap++;
            }
        }
        // Recorded last so that the checks above compare against the previous map.
        _selectedMapID = mapID;
    }

    public void MapScrollingUpdate(Vector3 Target)
    {
        // Translate acts in objTarget's local space. The tween then eases this object toward the
        // target's world position over 0.4 s, so the child tiles trail the target.
        objTarget.transform.Translate(0, speed, 0);
        iTween.MoveTo(_myObject, objTarget.transform.position, 0.4f);
        
        // This is a world-space test: the bottom tile is recycled only once it is more than one
        // tile height below y = 0. At most one tile moves per call, so a large drop is worked off
        // over the following calls.
        if (listBG[countIndex].transform.position.y < -SpriteSize.y)
        {
            // Stacking on the highest tile's current position keeps the tiles contiguous however
            // far the parent has moved.
            listBG[countIndex].transform.position = listBG[endBg].transform.position + new Vector3(0, SpriteSize.y, 0);

            listBG[countIndex].GetComponent<tk2dSprite>().SetSprite(bgTypeList[nextMap]);
            // The moved tile becomes the top and the next entry in listBG becomes the bottom, so
            // with four tiles the recycle order runs 0, 1, 2, 3, 0 and so on.
            endBg = countIndex;
            nextMap += 1;
            countIndex += 1;

            // For winter, after name 23 is shown nextMap becomes 24 and is set back to 12, so
            // sprites continue from bg11_b_1.
            if (nextMap >= bgTypeList.Count) 
                nextMap = rollingMap;
            
            if (countIndex >= listBG.Count) 
                countIndex = 0;
            
        }
    }
 
    /// <summary>
    /// Returns the existing four tiles to the start of the sequence and halts scrolling; it
    /// requires listBG to hold at least four tiles from initScrollingMap.
    /// </summary>
    public void Reset()
    {
        countIndex = 0;
        endBg = 3;
        nextMap = 0;
        // With speed at 0, later MapScrollingUpdate calls leave objTarget in place until speed is
        // set again.
        speed = 0;
        // This object and the target get the same local position, and a 0.01 s tween moves this
        // object onto the target almost at once.
        transform.localPosition = new Vector3(3.6f, 2.5f, 10);
        objTarget.transform.localPosition = new Vector3(3.6f, 2.5f, 10);
        iTween.MoveTo(_myObject, objTarget.transform.position, 0.01f);
        // Uses the same stacking as init: sprites 0 to 3 at y = i × height, leaving nextMap at 4
        // to match countIndex 0 and endBg 3.
        for (int i = 0; i < 4; i++)
        {
            listBG[i].transform.localPosition = new Vector3(0, i * SpriteSize.y, 1);
            listBG[i].GetComponent<tk2dSprite>().SetSprite(bgTypeList[nextMap]);
            nextMap++;
        }
    }
}

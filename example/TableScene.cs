// The host's part of scene MainLoading for the table: tile prefabs, hands, discards, compasses, tile visuals, Spine seats, sounds, wall.
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;

/// <summary>
/// The table's host part: the controllers are the Lua globals hand, fzHand, sea, compass, compassVer1, wall
/// and audio; playTable plays the parts without wraps as the scene's events play them (a seat's Spine
/// animation, the music, a tile face, a small-win tile, then the light switch clicked off and double-clicked
/// on); the table is reported as the animations land.
/// </summary>
public class TableHost : HostPart
{
    public MahjongCardController hand;
    public FZMahjongCardController fzHand;
    public MahjongSeaController sea;
    public MahjongCentralController compass;
    public MahjongCentralVer1Controller compassVer1;
    public SpineAnimController spine;
    public AudioDictionaries audioDictionaries;
    public MahjongCardSprite cardSprite;
    public CardMountainController wall;
    public MahjongXiaoHuAnimController xiaoHu;
    public GameObject tableLight;

    protected override string Flag
    {
        get { return "playTable"; }
    }

    protected override void Expose(LuaInterface.LuaState lua)
    {
        lua["hand"] = hand;
        lua["fzHand"] = fzHand;
        lua["sea"] = sea;
        lua["compass"] = compass;
        lua["compassVer1"] = compassVer1;
        lua["wall"] = wall;
        lua["audio"] = audioDictionaries;
    }

    protected override void Play()
    {
        spine.ChangeAnim(0, 1, "idle");
        audioDictionaries.Play("bgm_game");
        cardSprite.ChangeSprite(2);
        xiaoHu.SetCard(14, "B5");
        Invoke("LightOff", 4f);
        Invoke("LightOn", 5f);
    }

    void LightOff()
    {
        GameObject.Find("LightSwitch").SendMessage("OnClick");
    }

    void LightOn()
    {
        GameObject.Find("LightSwitch").SendMessage("OnDoubleClick");
    }

    protected override string Report()
    {
        int flowers = 0;
        foreach (Transform slot in hand.huaTransform)
        {
            flowers += slot.childCount;
        }
        string rows = "";
        foreach (Transform[] row in wall.m_Cards)
        {
            rows += " " + System.Array.FindAll(row, t => t.gameObject.activeInHierarchy).Length;
        }
        string playing = "";
        foreach (AudioSource source in audioDictionaries.audioSources)
        {
            playing += source.isPlaying ? " " + source.clip.name + " at " + source.volume : "";
        }
        Transform xiaoHu = hand.xiaoHuVirtualParent;
        string xiaoHuTile = xiaoHu.childCount > 0 ? xiaoHu.GetChild(0).name + " at " + xiaoHu.GetChild(0).position : "none";
        return "table: hand " + hand.transform.childCount + " tiles, sets " + hand.operateCards.Count
            + ", flowers " + flowers + "; 17-slot hand " + fzHand.transform.childCount + " tiles; discards "
            + sea.handAnim.transform.childCount + "; countdown " + compass.countdownRenderers[0].sprite.name
            + compass.countdownRenderers[1].sprite.name + "; seat " + spine.skeletonAnim1[1].AnimationName
            + "; wall" + rows + "; playing" + playing + "; small-win tile " + xiaoHuTile
            + "; light " + (tableLight.activeSelf ? "on" : "off");
    }
}

/// <summary>
/// The table part of scene MainLoading: the tile prefabs, both hands, the discards, the compass, the tile
/// visuals, the Spine seats, the sounds and the wall, with the inspector values the scene gives them.
/// </summary>
public static class TableScene
{
    static readonly string[] CardNames = MakeCardNames();

    /// <summary>
    /// Objects built under the inactive root get their fields before Awake, as loaded scene objects do.
    /// </summary>
    public static void Build()
    {
        RegisterTiles("Mahjong/Card1", "Normal");
        RegisterTiles("Mahjong/Card5", "Second");
        RegisterTiles("Mahjong/Card7", "Ting");

        GameObject table = new GameObject("Table");
        table.SetActive(false);
        BuildHand(table.transform);
        BuildFZHand(table.transform);
        BuildSea(table.transform);
        BuildCompass(table.transform);
        BuildVisuals(table.transform);
        BuildSpineSeats(table.transform);
        BuildAudio(table.transform);
        BuildWall(table.transform);
        TableHost host = table.AddComponent<TableHost>();
        host.hand = Find<MahjongCardController>(table, "MyHand");
        host.fzHand = Find<FZMahjongCardController>(table, "FZHand");
        host.sea = Find<MahjongSeaController>(table, "Sea");
        host.compass = Find<MahjongCentralController>(table, "Compass");
        host.compassVer1 = Find<MahjongCentralVer1Controller>(table, "CompassVer1");
        host.spine = Find<SpineAnimController>(table, "SpineSeats");
        host.audioDictionaries = Find<AudioDictionaries>(table, "Audio");
        host.cardSprite = Find<MahjongCardSprite>(table, "CardSprite");
        host.wall = Find<CardMountainController>(table, "Wall");
        host.xiaoHu = table.transform.Find("MyHandRig/XiaoHuAnim").GetComponent<MahjongXiaoHuAnimController>();
        host.tableLight = table.transform.Find("TableLight").gameObject;
        table.SetActive(true);
    }

    static T Find<T>(GameObject table, string name) where T : Component
    {
        return table.transform.Find(name).GetComponent<T>();
    }

    static string[] MakeCardNames()
    {
        List<string> names = new List<string>();
        foreach (string suit in new[] { "W", "T", "B" })
        {
            for (int i = 1; i <= 9; i++)
            {
                names.Add(suit + i);
            }
        }
        names.AddRange(new[] { "H_D", "H_N", "H_X", "H_B", "H_Z", "H_F", "H_BB" });
        for (int i = 1; i <= 8; i++)
        {
            names.Add("F" + i);
        }
        return names.ToArray();
    }

    /// <summary>
    /// One prefab a tile: a collider (off until the own hand turns it on), a renderer with body and face
    /// materials, and three material sets of two: normal, highlighted, darkened.
    /// </summary>
    static void RegisterTiles(string folder, string look)
    {
        Material[] sets = new Material[6];
        string[] setNames = { "", "_Highlight", "_Dark" };
        for (int i = 0; i < sets.Length; i++)
        {
            sets[i] = NewMaterial("Tile" + look + (i % 2 == 0 ? "Body" : "Face") + setNames[i / 2]);
        }
        foreach (string card in CardNames)
        {
            GameObject tile = new GameObject(card);
            tile.AddComponent<BoxCollider>().enabled = false;
            tile.GetComponent<BoxCollider>().size = new Vector3(0.028f, 0.04f, 0.02f);
            MeshRenderer renderer = tile.AddComponent<MeshRenderer>();
            renderer.materials = new[] { sets[0], sets[1] };
            MahjongMaterialController mats = tile.AddComponent<MahjongMaterialController>();
            mats.meshRenderer = renderer;
            mats.materials = sets;
            Resources.Register(folder + "/" + card, tile);
        }
    }

    static Material NewMaterial(string name)
    {
        Material m = new Material(Shader.Find("Mahjong/Tile"));
        m.name = name;
        return m;
    }

    static GameObject Child(Transform parent, string name, Vector3 localPosition)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = localPosition;
        return go;
    }

    static Animation AddAnimation(GameObject go, params object[] clipsAndLengths)
    {
        Animation anim = go.AddComponent<Animation>();
        for (int i = 0; i < clipsAndLengths.Length; i += 2)
        {
            AnimationClip clip = new AnimationClip();
            clip.name = (string)clipsAndLengths[i];
            clip.length = (float)clipsAndLengths[i + 1];
            anim.AddClip(clip, clip.name);
        }
        return anim;
    }

    /// <summary>
    /// The objects a hand animates, set on the hand c (either controller): set animation and its parent,
    /// set places, flower slots and their animation, small-win parent and arms. They are the hand's
    /// siblings, since clearing a hand destroys its children.
    /// </summary>
    static void BuildRig(dynamic c, Transform parent, float left, float z)
    {
        Transform operateAnimationTransform = Child(parent, "OperateAnim", Vector3.zero).transform;
        c.orginParent = parent;
        c.operateAnimationTransform = operateAnimationTransform;
        c.operateAnimation = AddAnimation(operateAnimationTransform.gameObject, "Peng", 0.6f, "GaiPai", 0.5f);
        c.operateVirtualParent = Child(operateAnimationTransform, "OperateVirtual", Vector3.zero).transform;
        c.operateParticle = Child(parent, "OperateParticle", Vector3.zero).AddComponent<ParticleSystem>();
        Transform[] operateParents = new Transform[4];
        for (int i = 0; i < operateParents.Length; i++)
        {
            operateParents[i] = Child(parent, "Operate" + (i + 1), new Vector3(-left + 0.1f + 0.11f * i, 0f, z)).transform;
        }
        c.operateParents = operateParents;
        Transform huaParent = Child(parent, "Hua", new Vector3(left, 0f, z + 0.06f)).transform;
        Transform[] huaTransform = new Transform[10];
        for (int i = 0; i < huaTransform.Length; i++)
        {
            huaTransform[i] = Child(huaParent, (i + 1).ToString(), new Vector3(0.03f * i, 0f, 0f)).transform;
        }
        c.huaParent = huaParent;
        c.huaTransform = huaTransform;
        Animation buHuaAnim = AddAnimation(Child(parent, "BuHuaAnim", Vector3.zero), "GaiPai", 0.5f);
        c.buHuaAnim = buHuaAnim;
        c.huaPaiVirtualParent = Child(buHuaAnim.transform, "HuaVirtual", Vector3.zero).transform;
        c.buHuaParticle = Child(parent, "BuHuaParticle", Vector3.zero).AddComponent<ParticleSystem>();
        c.xiaoHuVirtualParent = Child(parent, "XiaoHuVirtual", new Vector3(0f, 0f, z)).transform;
        Animation leftArmAnim = AddAnimation(Child(parent, "LeftArm", Vector3.zero), "HuPai", 1f);
        Animation rightArmAnim = AddAnimation(Child(parent, "RightArm", Vector3.zero), "HuPai", 1f);
        leftArmAnim.gameObject.SetActive(false);
        rightArmAnim.gameObject.SetActive(false);
        c.leftArmAnim = leftArmAnim;
        c.rightArmAnim = rightArmAnim;
    }

    /// <summary>
    /// The own hand at the front edge: 14 slots 0.03 apart, the drawn slot 0.01 further out.
    /// </summary>
    static void BuildHand(Transform table)
    {
        MahjongCardController c = Child(table, "MyHand", Vector3.zero).AddComponent<MahjongCardController>();
        c.isMine = true;
        for (int i = 0; i < 14; i++)
        {
            c.cardPosition[i] = new Vector3(-0.2f + 0.03f * i + (i == 13 ? 0.01f : 0f), 0f, -0.3f);
        }
        for (int i = 0; i < c.operateOffset.Length; i++)
        {
            c.operateOffset[i] = new Vector3(0.02f * i, 0f, 0f);
        }
        GameObject rigObject = Child(table, "MyHandRig", Vector3.zero);
        BuildRig(c, rigObject.transform, -0.2f, -0.3f);
        Child(rigObject.transform, "XiaoHuAnim", Vector3.zero).AddComponent<MahjongXiaoHuAnimController>().mahjongCardController = c;
    }

    /// <summary>
    /// The 17-tile hand across the table.
    /// </summary>
    static void BuildFZHand(Transform table)
    {
        FZMahjongCardController c = Child(table, "FZHand", Vector3.zero).AddComponent<FZMahjongCardController>();
        c.isMine = true;
        for (int i = 0; i < 17; i++)
        {
            c.cardPosition[i] = new Vector3(-0.26f + 0.03f * i + (i == 16 ? 0.01f : 0f), 0f, 0.3f);
        }
        for (int i = 0; i < c.operateOffset.Length; i++)
        {
            c.operateOffset[i] = new Vector3(0.02f * i, 0f, 0f);
        }
        GameObject rigObject = Child(table, "FZHandRig", Vector3.zero);
        BuildRig(c, rigObject.transform, -0.26f, 0.3f);
    }

    /// <summary>
    /// The discards: the hand that places them, with its three clips, and the arrow over the last one.
    /// The hand's tile parent carries the pose the clips end in: 0.01 up, face up.
    /// </summary>
    static void BuildSea(Transform table)
    {
        MahjongHandAnimController handAnim = Child(table, "SeaHand", Vector3.zero).AddComponent<MahjongHandAnimController>();
        GameObject hand = Child(table, "ChuPaiHand", handAnim.resetPosition);
        handAnim.handTransform = hand.transform;
        handAnim.handAnim = AddAnimation(hand, "DaPai01", 0.8f, "DaPai02", 0.7f, "DaPai03", 0.6f);
        handAnim.virtualParent = Child(hand.transform, "CardPoint", handAnim.setCardOffset).transform;
        handAnim.virtualParent.localEulerAngles = new Vector3(0f, 0f, 180f);
        handAnim.arrowTrans = Child(table, "Arrow", handAnim.resetPosition).transform;

        MahjongSeaController sea = Child(table, "Sea", Vector3.zero).AddComponent<MahjongSeaController>();
        sea.handAnim = handAnim;
    }

    /// <summary>
    /// Both compasses: four wind labels with their materials (east, south, west, north), seat lights,
    /// light bars and two countdown digits drawn from the sprites "0".."9".
    /// </summary>
    static void BuildCompass(Transform table)
    {
        Sprite[] digits = new Sprite[10];
        for (int i = 0; i < 10; i++)
        {
            digits[i] = Sprite.Create(new Texture2D(32, 32), new Rect(0f, 0f, 32f, 32f), new Vector2(0.5f, 0.5f));
            digits[i].name = i.ToString();
        }
        MahjongCentralController central = Child(table, "Compass", new Vector3(0f, 0.01f, 0f)).AddComponent<MahjongCentralController>();
        FillCompass(central, digits, "");
        MahjongCentralVer1Controller ver1 = Child(table, "CompassVer1", new Vector3(0f, 0.01f, 0f)).AddComponent<MahjongCentralVer1Controller>();
        FillCompass(ver1, digits, "Ver1");
        ver1.centerTextHighlightMats = new Material[4];
        for (int i = 0; i < 4; i++)
        {
            ver1.centerTextHighlightMats[i] = NewMaterial(Winds[i] + "Highlight");
        }
    }

    static readonly string[] Winds = { "Dong", "Nan", "Xi", "Bei" };

    static void FillCompass(MahjongCentralController c, Sprite[] digits, string look)
    {
        c.textTexutres = digits;
        c.textRenders = new MeshRenderer[4];
        c.centerTextObjs = new Transform[4];
        c.centerBgObjs = new Transform[4];
        c.centerFlashObjs = new Transform[4];
        c.centerTextMats = new Material[4];
        c.centerLightingBarMats = new Material[4];
        c.centerLightingMats = new Material[4];
        for (int i = 0; i < 4; i++)
        {
            Transform seat = Child(c.transform, "Seat" + (i + 1), Vector3.zero).transform;
            seat.localEulerAngles = new Vector3(0f, 90f * i, 0f);
            c.centerTextObjs[i] = Child(seat, "Text", new Vector3(0f, 0f, -0.04f)).transform;
            c.textRenders[i] = c.centerTextObjs[i].gameObject.AddComponent<MeshRenderer>();
            c.centerBgObjs[i] = Child(seat, "Bg", new Vector3(0f, 0f, -0.05f)).transform;
            c.centerFlashObjs[i] = Child(seat, "Flash", new Vector3(0f, 0f, -0.05f)).transform;
            c.centerBgObjs[i].gameObject.AddComponent<MeshRenderer>().sharedMaterial = c.centerLightingBarMats[i] = NewMaterial("Bar" + look + (i + 1));
            c.centerFlashObjs[i].gameObject.AddComponent<MeshRenderer>().sharedMaterial = c.centerLightingMats[i] = NewMaterial("Light" + look + (i + 1));
            c.centerTextMats[i] = NewMaterial(Winds[i] + look);
            c.centerTextMats[i].SetColor("_DecalColor", Color.white);
            c.centerLightingBarMats[i].SetColor("_GlowColor", new Color(1f, 0.9f, 0.5f, 0f));
            c.centerLightingMats[i].SetColor("_TintColor", c.whiteClear);
            c.textRenders[i].sharedMaterial = c.centerTextMats[i];
        }
        c.countdownRenderers = new SpriteRenderer[2];
        for (int i = 0; i < 2; i++)
        {
            c.countdownRenderers[i] = Child(c.transform, "Digit" + (i + 1), new Vector3(-0.01f + 0.02f * i, 0f, 0f)).AddComponent<SpriteRenderer>();
            c.countdownRenderers[i].sprite = digits[0];
        }
    }

    /// <summary>
    /// A tile face drawn from three meshes, and the flash that fades out two seconds after the scene
    /// starts and then shows the table light.
    /// </summary>
    static void BuildVisuals(Transform table)
    {
        GameObject face = Child(table, "CardSprite", Vector3.zero);
        face.AddComponent<MeshFilter>();
        face.AddComponent<MeshRenderer>().sharedMaterial = NewMaterial("CardSprite");
        MahjongCardSprite sprite = face.AddComponent<MahjongCardSprite>();
        sprite.meshSprites = new Mesh[3];
        for (int i = 0; i < 3; i++)
        {
            sprite.meshSprites[i] = new Mesh();
            sprite.meshSprites[i].name = "CardSprite" + i;
        }

        GameObject light = Child(table, "TableLight", Vector3.zero);
        ActiveGameObject toggle = light.AddComponent<ActiveGameObject>();
        light.SetActive(false);
        // The light switch's event lists: a click turns the light off, a double click on.
        GameObject lightSwitch = Child(table, "LightSwitch", Vector3.zero);
        UIEventTrigger trigger = lightSwitch.AddComponent<UIEventTrigger>();
        trigger.onClick.Add(new EventDelegate(toggle, "Deactive"));
        trigger.onDoubleClick.Add(new EventDelegate(toggle, "Active"));
        lightSwitch.AddComponent<NGUIEventHandler>();
        GameObject flash = Child(table, "StartFlash", new Vector3(0f, 0.02f, 0f));
        SpriteRendererAlphaTween tween = flash.AddComponent<SpriteRendererAlphaTween>();
        tween.spriteRenderer = flash.AddComponent<SpriteRenderer>();
        tween.activeObjs = new[] { light };
    }

    /// <summary>
    /// Three seats of four Spine characters.
    /// </summary>
    static void BuildSpineSeats(Transform table)
    {
        SpineAnimController spine = Child(table, "SpineSeats", Vector3.zero).AddComponent<SpineAnimController>();
        spine.skeletonAnim1 = Seat(spine.transform, 1);
        spine.skeletonAnim2 = Seat(spine.transform, 2);
        spine.skeletonAnim3 = Seat(spine.transform, 3);
    }

    static SkeletonAnimation[] Seat(Transform parent, int seat)
    {
        SkeletonAnimation[] seats = new SkeletonAnimation[4];
        for (int i = 0; i < 4; i++)
        {
            seats[i] = Child(parent, "Seat" + seat + "_" + i, Vector3.zero).AddComponent<SkeletonAnimation>();
        }
        return seats;
    }

    /// <summary>
    /// Sound sources by clip: the music tagged BGM, the effects tagged Audio.
    /// </summary>
    static void BuildAudio(Transform table)
    {
        AudioDictionaries audio = Child(table, "Audio", Vector3.zero).AddComponent<AudioDictionaries>();
        string[] clips = { "bgm_game", "chupai", "peng", "gang", "hu", "click" };
        float[] lengths = { 30f, 0.5f, 0.8f, 0.8f, 1.5f, 0.2f };
        audio.audioClips = new AudioClip[clips.Length];
        audio.audioSources = new AudioSource[clips.Length];
        for (int i = 0; i < clips.Length; i++)
        {
            audio.audioClips[i] = AudioClip.Create(clips[i], (int)(lengths[i] * 8000), 1, 8000, false);
            GameObject go = Child(audio.transform, clips[i], Vector3.zero);
            go.tag = i == 0 ? audio.bgmTag : audio.audioTag;
            audio.audioSources[i] = go.AddComponent<AudioSource>();
            audio.audioSources[i].clip = audio.audioClips[i];
            audio.audioSources[i].playOnAwake = false;
        }
    }

    /// <summary>
    /// The wall as the card_dz prefab lays it out: rows down_1, left_1, top_1 and right_1 of 34 tiles
    /// named 1..34, read into the controller's rows as its editor menu GetPlayerCardData does.
    /// </summary>
    static void BuildWall(Transform table)
    {
        GameObject wall = Child(table, "Wall", Vector3.zero);
        Transform cards = Child(wall.transform, "card_dz", Vector3.zero).transform;
        foreach (string row in new[] { "down_1", "left_1", "top_1", "right_1" })
        {
            Transform r = Child(cards, row, Vector3.zero).transform;
            for (int i = 1; i <= 34; i++)
            {
                Child(r, i.ToString(), Vector3.zero);
            }
        }
        CardMountainController mountain = wall.AddComponent<CardMountainController>();
        mountain.cardTf = cards;
        mountain.GetPlayerCardData();
    }
}

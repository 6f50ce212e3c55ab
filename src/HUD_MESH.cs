/*
 *  HUD_MESH()
 * 
 *  - This is only attached to the arena.. but be the HUD for all panels
 * 
 * 
 */
using UnityEngine;

public partial class HUD_MESH : MonoBehaviour
{
    // TEST 
    public static bool DEBUG_HIDE_HUD = false;

    /// <summary>
    /// Texture pages. t_Count sizes UVRect, and page i gets cell i on the same 8-per-row grid that
    /// setUVs uses for images.
    /// </summary>
    public enum eTextures
    {
        t_InGame,
        t_TextRenderer,
        t_InGameOverHead,
        t_LoadOut,
        t_Menu,
        t_SwatchesGray,
        t_SwatchesColor,
        t_CustomGun,
        t_Count
    }
    /// <summary>
    /// Each member's integer value is its slot in Meshes, which fixes its grid cell in setUVs. The
    /// same value divided by 128 is the page number that pushQuad compares with VUVIndex.
    /// Inserting, removing or reordering members moves every later image to another cell, and
    /// possibly to another page. The END_ markers take slots too.
    /// </summary>
    public enum ImgName
    {
        #region InGame
        Ak74u,
        MP5,
        Uzi,
        UMP,
        AA12,
        P90,
        AK47,
        M4,
        M16,
        M1014,
        SCAR,
        Beowulf,
        RPD,
        M249,
        Model870,
        M60,
        G36,
        MiniGun,
        Beretta92,
        USP45,
        Raffica,
        DesertEagle,
        Glock18,
        ColtPython,
        M203,
        RPG,
        M32,
        Frag,
        Melee,
        Disconnect,
        redDot,
        fire,
        reload,
        action,
        fragButton,
        pause,
        joystickBase,
        joystick,
        resume,
        settings,
        quit,
        kitRifle,
        kitGunner,
        kitScout,
        slider,
        thumb,
        progressBack,
        progressFront,
        radar,
        ticker,
        mainMenu,
        loadOut,
        antenna,
        sens1,
        sens2,
        sens3,
        sensRed1,
        sensRed2,
        sensRed3,
        sensTeam,
        sensObjWhite,
        sensObjGreen,
        sensObjRed,
        reloadIndicator,
        singleKillGame,
        singleKill,
        doubleKill,
        tripleKill,
        multiKill,
        decimatorKill,
        micIcon,
        unlockedBox,
        healthBox,
        botBadge,
        blackFromHUD,
        unlockPlus,
        clipBadge,
        perkExtraAmmoON,
        perkLessExploON,
        perkFastReloadON,
        perkExtendedMagON,
        perkMoAccON,
        perkMoRangeON,
        perkHealthRegenON,
        perkExtendedSensorON,
        perkMoFragsON,
        perkMoExploON,
        perkMoItemsON,
        perkReducedSoundSigON,

        perkExtraAmmoOFF,
        perkLessExploOFF,
        perkFastReloadOFF,
        perkExtendedMagOFF,
        perkMoAccOFF,
        perkMoRangeOFF,
        perkHealthRegenOFF,
        perkExtendedSensorOFF,
        perkMoFragsOFF,
        perkMoExploOFF,
        perkMoItemsOFF,
        perkReducedSoundSigOFF,

        rank0,
        rank1,
        rank2,
        rank3,
        rank4,
        rank5,
        rank6,
        rank7,
        rank8,
        rank9,
        rank10,
        rank11,
        rank12,
        rank13,
        rank14,
        rank15,
        rank16,
        rank17,
        rank18,
        rank19,
        rank20,
        rank21,
        rank22,
        rank23,
        rank24,
        rank25,
        rank26,
        rank27,
        rank28,
        rank29,
        rank30,
        rank31,
        rank32,
        rank33,
        rank34,
        rank35,
        rank36,
        rank37,
        rank38,
        rank39,
        rank40,
        rank41,
        rank42,
        rank43,
        rank44,
        rank45,
        rank46,
        rank47,
        rank48,
        rank49,
        rank50,


        achCompMultiplayerMatches,
        achMatchesWon,
        achKillCount,
        achDoubleKills,
        achIHeartGoat,
        achTripleKills,
        achHillCapper,
        achPistolKills,
        achDecimators,
        achMeleeKills,

        faction1EnemyHP,
        faction1TeamHP,
        faction2EnemyHP,
        faction2TeamHP,
        faction3EnemyHP,
        faction3TeamHP,

        RiflemanIconOn,     //168
        RiflemanIconOff,    //169
        GunnerIconOn,       //170
        GunnerIconOff,      //171
        ScoutIconOn,        //172
        ScoutIconOff,       //173
        ClassOn,            //174
        ClassOff,           //175
        ClassOnFill,        //176
        ClassOffFill,       //177

        victory,
        defeat,
        progressGreen,
        progressFriendly,
        progressEnemy,
        progressBack2,
        progressBlue,
        progressGold,
        progressGray,
        blank,
        END_INGAME,
        #endregion



        #region TextRenderer
        ticker0,	//--> Message log (MORE space)
        ticker1,	//--> Message log (LESS space)
        ticker2,	//--> Message log (NO Names. LESS space)
        header,	//--> Header

        headerScore,//--> Header Score
        team0,	//--> Header TeamNames 
        team1,	//--> Header TeamNames
        score0,	//--> Header TeamScores
        score1,	//--> Header TeamScores
        score2,	//--> Header TeamScores 
        score3,	//--> Header TeamScores 
        score4,	//--> Header TeamScores 
        score5,	//--> Header TeamScores 
        score6,	//--> Header TeamScores 
        score7,	//--> Header TeamScores 
        name0,	//--> Player Names Header
        name1,	//--> Player Names Header
        name2,	//--> Player Names Header
        name3,	//--> Player Names Header
        name4,	//--> Player Names Header
        name5,	//--> Player Names Header
        name6,	//--> Player Names Header
        name7,	//--> Player Names Header
        fragCount,	//--> INGAME Frag Counter
        gunAmmo,	//--> INGAME Ammo Counter
        gunName,	//--> INGAME Gun Name + pips
        score0FFA,	//--> TAB Score MAP "FFA" 
        score1FFA,	//--> TAB Score MAP "FFA" 
        score2FFA,	//--> TAB Score MAP "FFA" 
        score3FFA,	//--> TAB Score MAP "FFA" 
        score4FFA,	//--> TAB Score MAP "FFA" 
        score5FFA,	//--> TAB Score MAP "FFA" 
        score6FFA,	//--> TAB Score MAP "FFA" 
        score7FFA,	//--> TAB Score MAP "FFA" 
        score0TDM,	//--> TAB Score MAPS "TDM" & "KOH" & "Goat"
        score1TDM,	//--> TAB Score MAPS "TDM" & "KOH" & "Goat"

        //USING REDUCED SPACING
        ticker0_REDUCED,	//--> Message log (MORE space)
        ticker1_REDUCED,	//--> Message log (LESS space)
        ticker2_REDUCED,	//--> Message log (NO Names. LESS space)
        header_REDUCED,	//--> Header
        headerScore_REDUCED,//--> Header Score
        team0_REDUCED,	//--> Header TeamNames 
        team1_REDUCED,	//--> Header TeamNames
        score0_REDUCED,	//--> Header TeamScores
        score1_REDUCED,	//--> Header TeamScores
        score2_REDUCED,	//--> Header TeamScores 
        score3_REDUCED,	//--> Header TeamScores 
        score4_REDUCED,	//--> Header TeamScores 
        score5_REDUCED,	//--> Header TeamScores 
        score6_REDUCED,	//--> Header TeamScores 
        score7_REDUCED,	//--> Header TeamScores 
        name0_REDUCED,	//--> Player Names Header
        name1_REDUCED,	//--> Player Names Header
        name2_REDUCED,	//--> Player Names Header
        name3_REDUCED,	//--> Player Names Header
        name4_REDUCED,	//--> Player Names Header
        name5_REDUCED,	//--> Player Names Header
        name6_REDUCED,	//--> Player Names Header
        name7_REDUCED,	//--> Player Names Header
        fragCount_REDUCED,	//--> INGAME Frag Counter
        gunAmmo_REDUCED,	//--> INGAME Ammo Counter
        gunName_REDUCED,	//--> INGAME Gun Name + pips
        score0FFA_REDUCED,	//--> TAB Score MAP "FFA" 
        score1FFA_REDUCED,	//--> TAB Score MAP "FFA" 
        score2FFA_REDUCED,	//--> TAB Score MAP "FFA" 
        score3FFA_REDUCED,	//--> TAB Score MAP "FFA" 
        score4FFA_REDUCED,	//--> TAB Score MAP "FFA" 
        score5FFA_REDUCED,	//--> TAB Score MAP "FFA" 
        score6FFA_REDUCED,	//--> TAB Score MAP "FFA" 
        score7FFA_REDUCED,	//--> TAB Score MAP "FFA" 
        score0TDM_REDUCED,	//--> TAB Score MAPS "TDM" & "KOH" & "Goat"
        score1TDM_REDUCED,	//--> TAB Score MAPS "TDM" & "KOH" & "Goat"
        END_TEXTRENDERER,


        #endregion

        #region InGameOverHead
        faction1Enemy,
        faction1Team,
        faction2Enemy,
        faction2Team,
        faction3Enemy,
        faction3Team,
        hillMarkerNeutral,
        hillMarkerTeam,
        hillMarkerEnemy,
        goatMarkerNeutral,
        goatMarkerTeam,
        goatMarkerEnemy,

        hitMarker,
        laserDot,
        laserDotGreen,
        climbIcon,
        END_INGAMEOVERHEAD,
        #endregion


        #region LoadOut
        layoutFrame,
        buttonBack1,
        buttonBack1Down,
        labelBack,
        sfxVolumeText,
        fireControlText,
        aimSensitivityText,
        controlsText,
        settingsText,
        customizeLayoutText,
        muteBack,
        mute,
        muteOFF,
        muteON,
        defaultText,
        crouchSensitivityText,
        fireButtonText,
        doubleTapText,
        doneText,
        resetText,
        saveText,
        resumeText,
        quitText,
        nextText,
        mainMenuText,
        unlockUpper,
        unlockLower,
        pauseText,
        pauseBack,
        primary,
        secondary,
        perk1,
        perk2,
        globalXP,
        localXP,
        prev,
        END_LOADOUT,
        #endregion

        #region Menu
        pattern1,
        pattern2,
        loadingMerc,
        loadingTerr,
        loadingElite,
        TriggerFist,
        TriggerFistSmall,
        leLogo,
        leLogo2,
        buyNow,
        selectBanner,

        mapImageDown,
        mapImageUp,
        stickbo,
        community,
        canals,
        caves,
        bridge,
        market,
        subBase,
        village,
        trainyard,
        rooftops,
        smallTutorial,
        smallFFA,
        smallTDM,
        smallKing,
        smallGoat,
        bigFFA,
        bigTDM,
        bigKing,
        bigGoat,

        mercBadgeToggle,
        terrBadgeToggle,
        eliteBadgeToggle,

        faction1EnemyLobby,
        faction1TeamLobby,
        faction2EnemyLobby,
        faction2TeamLobby,
        faction3EnemyLobby,
        faction3TeamLobby,
        bluetoothIcon,
        friendsIcon,
        noNetworkIcon,
        matchmakingIcon,
        matchmakingIcon2,
        dotsSlot1,
        dotsSlot2,
        dotsSlot3,
        dotsSlot4,
        dotsSlot5,
        dotsSlot6,
        greenDot,

        gunAttributes,

        unlockNowUp,
        unlockNowDown,
        perkExtraAmmo,
        perkLessExplo,
        perkFastReload,
        perkExtendedMag,
        perkMoAcc,
        perkMoRange,
        perkHealthRegen,
        perkExtendedSensor,
        perkMoFrags,
        perkMoExplo,
        perkMoItems,
        perkReducedSoundSig,

        perkExtraAmmoLOCKED,
        perkLessExploLOCKED,
        perkFastReloadLOCKED,
        perkExtendedMagLOCKED,
        perkMoAccLOCKED,
        perkMoRangeLOCKED,
        perkHealthRegenLOCKED,
        perkExtendedSensorLOCKED,
        perkMoFragsLOCKED,
        perkMoExploLOCKED,
        perkMoItemsLOCKED,
        perkReducedSoundSigLOCKED,

        dogTagSingleKill,
        dogTagDoubleKill,
        dogTagTripleKill,
        dogTagMultiKill,
        dogTagMeleeKill,
        dogTagPistolKill,
        dogTagGoat,
        dogTagKing,
        dogTagWin,
        dogTagDecimator,
        dogTagBluetooth,
        dogTagOnline,
        dogTagFriends,
        dogTagPost,
        dogTagEliteScout,
        dogTagEliteGunner,
        dogTagEliteRifleman,


        loAk74u,
        loMP5,
        loUzi,
        loUMP,
        loAA12,
        loP90,
        loAK47,
        loM4,
        loM16,
        loM1014,
        loSCAR,
        loBeowulf,
        loRPD,
        loM249,
        loModel870,
        loM60,
        loG36,
        loMiniGun,
        loBeretta92,
        loUSP45,
        loRaffica,
        loDesertEagle,
        loGlock18,
        loColtPython,
        loM203,
        loRPG,
        loM32,

        achCompMultiplayerMatchesOFF,
        achMatchesWonOFF,
        achKillCountOFF,
        achDoubleKillsOFF,
        achIHeartGoatOFF,
        achTripleKillsOFF,
        achHillCapperOFF,
        achPistolKillsOFF,
        achDecimatorsOFF,
        achMeleeKillsOFF,

        factionArrow,
        rationArrow,
        perkArrow,
        classArrow,
        purchaseArrowClass,
        purchaseArrowGlobe,
        longArrowRight,
        longArrowLeft,
        infoIcon,
        speakerOff,
        speakerOn,
        facebookLike,
        loadingText,
        loadFrame,
        black,
        gradient,
        matchGradient,
        classDotsScout,
        classDotsGunner,
        classDotsRifleman,
        classGradient,
        rotateThumb,
        rotateBack,
        // swipe left
        swipeLeft,
        // swipe right
        swipeRight,
        varMan1,
        varMan2,
        varMan3,
        varMan4,
        varMan5,
        varMan6,

        END_MENU,
        #endregion


        #region GraySwatch
        swatchGray,
        END_SWATCHGRAY,
        #endregion


        #region ColorSwatch
        swatchColor,
        END_SWATCHCOLOR,
        #endregion

        #region CustomGun
        cust_Ak74u,
        cust_MP5,
        cust_Uzi,
        cust_UMP,
        cust_AA12,
        cust_P90,
        cust_AK47,
        cust_M4,
        cust_M16,
        cust_M1014,
        cust_SCAR,
        cust_Beowulf,
        cust_RPD,
        cust_M249,
        cust_Model870,
        cust_M60,
        cust_G36,
        cust_MiniGun,
        cust_Beretta92,
        cust_USP45,
        cust_Raffica,
        cust_DesertEagle,
        cust_Glock18,
        cust_ColtPython,
        END_CUSTOMGUN,
        #endregion

        none,
        bt_team_blue,
        bt_team_red,

        /// <summary>
        /// Img_Count sizes Meshes, so every member above gets a tile rectangle, including the END_
        /// markers and none.
        /// </summary>
        Img_Count
    }

    /// <summary>
    /// Set in Awake. All the drawing state below is static and shared by every caller.
    /// </summary>
    public static HUD_MESH hudMesh;
    /// <summary>
    /// The page (image value / 128) of the quads currently buffered. A quad from a different page
    /// forces a Flush first.
    /// </summary>
    static int VUVIndex = 0;
    static int[] tris;
    static int triIndex;
    /// <summary>
    /// Set in init: height over width on iPhone and Windows players, and width over height
    /// everywhere else.
    /// </summary>
    public static float aspect;
    /// <summary>
    /// One Mesh is reused for every batch, and Flush replaces its vertex, color and UV data each
    /// time.
    /// </summary>
    static Mesh mesh;
    /// <summary>
    /// The number of vertices buffered since the last Flush. It grows by 4 per quad and returns to
    /// 0 after drawing.
    /// </summary>
    static int curIndex;
    static int maxVerts = 65535;
    static int maxTris = 16383;
    static Transform parent;
    public static Camera cam;
    static Transform T;
    /// <summary>
    /// One entry per ImgName, holding that image's UV rectangle in IMGTile.
    /// </summary>
    public static ScreenMesh[] Meshes;
    /// <summary>
    /// One rectangle per eTextures page, built in setUVs.
    /// </summary>
    public static Rect[] UVRect;
    public static float FOV;
    /// <summary>
    /// Lays images out as 128-pixel cells on a 1024-pixel sheet, 8 per row, with row 0 at the top.
    /// For example, image 9 is in column 1, row 1: x = 0.125 + 0.5/1024 ≈ 0.1255, y = 1 - 2 × 0.125
    /// + 0.5/1024 ≈ 0.7505, and width and height are (127 - 0.5)/1024 ≈ 0.1235. The half-texel
    /// offset and the one-pixel pad pull each rectangle in from its cell edges.
    /// </summary>
    void setUVs()
    {



        float pallet = 1024;
        float UVtile = 128;
        float spritePad = 1;

        Meshes = new ScreenMesh[(int)ImgName.Img_Count];

        UVRect = new Rect[(int)eTextures.t_Count];

        for (int i = 0; i < (int)eTextures.t_Count; i++)
        {
            // Page rectangles span the full 128-pixel cell, without the one-pixel pad that images
            // get below.
            UVRect[i] = new Rect((i % (int)(pallet / UVtile)) * UVtile / pallet + .5f / pallet,
                                1 - ((i / (int)(pallet / UVtile)) + 1) * UVtile / pallet + .5f / pallet,
                                (128) / pallet - .5f / pallet,
                                (128) / pallet - .5f / pallet);
        }


        for (int i = 0; i < (int)ImgName.Img_Count; i++)
        {
            Meshes[i] = new ScreenMesh();
            Meshes[i].IMGTile = new Rect((i % (int)(pallet / UVtile)) * UVtile / pallet + .5f / pallet,
                                         1 - ((i / (int)(pallet / UVtile)) + 1) * UVtile / pallet + .5f / pallet,
                                         (128 - spritePad) / pallet - .5f / pallet,
                                         (128 - spritePad) / pallet - .5f / pallet);
        }


    }
    /// <summary>
    /// Registers the instance and creates the mesh. init must still run before any drawing, because
    /// it assigns the camera and builds Meshes through setUVs.
    /// </summary>
    public void Awake()
    {
        hudMesh = this;

        mesh = new Mesh();
        mesh.name = "ScreenMesh";


    }

    /// <summary>
    /// Both branches give 1, so resMult is 1 at every resolution.
    /// </summary>
    public static void setResMult()
    {

        if (Screen.width < 480)
            resMult = 1f;
        else
            resMult = 1f;
    }

    public static float resMult = 1f;

    public void init(Camera curCam)
    {
        setResMult();
        tris = new int[maxTris * 6];
        cam = curCam;



        // The vertex, UV and color arrays are sized for the full buffer up front.
        mesh.vertices = new Vector3[maxVerts];
        mesh.uv = new Vector2[maxVerts];
        mesh.colors = new Color[maxVerts];

        // Looks up the direct children named PARENT and ScreenMesh; a missing child leaves its
        // field null.
        parent = transform.FindChild("PARENT");
        T = transform.FindChild("ScreenMesh");

        // This only logs; init carries on without MenuGlobals.
        if (MenuGlobals.MGinstance == null)
        {
            Debug.LogError("MG null");
        }

        setResMult();

        // Needs cam, which is assigned above, for the background color. It also builds Meshes
        // through setUVs.
        drawLoadingScreenToMenu();

        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WindowsPlayer)
            aspect = (float)Screen.height / (float)Screen.width;
        else
            aspect = (float)Screen.width / (float)Screen.height;

        // A snapshot of the camera's field of view taken at init time.
        FOV = cam.fieldOfView;
    }

    /// <summary>
    /// Sets a dark grey background (0.1, 0.1, 0.1) and rebuilds the UV tables.
    /// </summary>
    void drawLoadingScreenToMenu()
    {
        cam.backgroundColor = new Color(.1f, .1f, .1f, 1f);

        setUVs();
    }

    /// <summary>
    /// Same as the menu variant, but with a black background.
    /// </summary>
    void drawLoadingScreenToGame()
    {
        cam.backgroundColor = new Color(0f, 0f, 0f, 1f);
        setUVs();
    }

    void OnPreCull()
    {

    }
    void onPostRender()
    {

    }


    /// <summary>
    /// Uploads the buffered quads and draws them in one call, using pass 0 of the first material on
    /// the camera's ClutterCamera, then empties the buffer. pushQuad flushes on its own only when
    /// the page changes or the buffer is full. Anything else stays buffered until Flush is called.
    /// </summary>
    public static void Flush()
    {
        // With nothing buffered there is no draw, and no material is bound.
        if (curIndex == 0) return; // invisible

        // update mesh
        mesh.triangles = new int[0];
        // The triangle list is emptied first, so the old indices are not checked against the new
        // vertex data. The whole buffers are uploaded, including stale entries past curIndex; only
        // the triangle list built below limits what is drawn.
        mesh.vertices = vertices;
        mesh.colors = colors;
        mesh.uv = uvs;

        // Six indices per quad: curIndex / 4 quads × 6 = curIndex / 2 × 3. With two quads buffered
        // (curIndex 8), the array holds 12 indices.
        int[] tris2 = new int[curIndex / 2 * 3];
        int l = 0;
        for (int j = 0; j < curIndex; j += 4)
        {
            // Vertices j to j+3 form two triangles, (j, j+1, j+3) and (j+3, j+2, j), which share
            // the j to j+3 diagonal.
            tris2[l++] = j;
            tris2[l++] = j + 1;
            tris2[l++] = j + 3;
            tris2[l++] = j + 3;
            tris2[l++] = j + 2;
            tris2[l++] = j;
        }

        mesh.triangles = tris2;

        cam.GetComponent<ClutterCamera>().materials[0].SetPass(0);
        // Vertices are written in -1..1 coordinates and drawn with the identity model matrix.
        Graphics.DrawMeshNow(mesh, Matrix4x4.identity);

        // Reset after drawing, so the next pushQuad starts a new batch at index 0.
        curIndex = 0;
    }

    /// <summary>
    /// White-tinted overload.
    /// </summary>
    public static void pushQuad(Rect rPos, ImgName I, float depth = 0)
    {
        pushQuad(rPos, I, Color.white, depth);
    }

    /// <summary>
    /// Appends one quad for a pixel rectangle (origin at the top left, y down) to the batch,
    /// converting it to -1..1 coordinates with y up.
    /// </summary>
    public static void pushQuad(Rect rPos, ImgName I, Color color, float depth = 0)
    {
        // handle exceptions
        if (EffectUI.suppress) return;

        // if we are switching textures OR we are full... dump the vertex buffer
        if (curIndex == maxVerts || (int)I / 128 != VUVIndex)
        {
            // This runs before VUVIndex is updated, so the batch drawn is the one pushed under the
            // old page.
            Flush();
        }
        // Integer division: image value 127 is on page 0 and value 128 on page 1.
        VUVIndex = (int)I / 128;


        // Worked example on an 800×600 screen with rPos (100, 50, 200, 100): v0 = (-1 + 200/800, 1
        // - 150 × 2/600) = (-0.75, 0.5), v1.x = 400/800 - 0.75 = -0.25, and v2.y = 200/600 + 0.5 ≈
        // 0.833. So v0 is the bottom-left corner and vertices 2 and 3 form the top edge.
        vertices[curIndex] = new Vector3(-1 + rPos.x * 2f / Screen.width, 1 - (rPos.y + rPos.height) * 2f / Screen.height, depth);
        vertices[curIndex + 1] = new Vector3(rPos.width*2f/Screen.width + vertices[curIndex].x, vertices[curIndex].y, depth);
        vertices[curIndex + 2] = new Vector3(vertices[curIndex].x, rPos.height*2f/Screen.height + vertices[curIndex].y, depth);
        vertices[curIndex + 3] = new Vector3(vertices[curIndex + 1].x, vertices[curIndex + 2].y, depth);

        // In this method vertices 2 and 3 are the top edge, so the tint lands on the top of the
        // quad.
        if (I == ImgName.ticker2_REDUCED)						//If you need fake BOLD, compress the COLOR...
        {
            Color col1 = new Color(0.85f, 0.90f, 0.90f, 1);			//Creates compressed color 
            colors[curIndex] = color * 1f;
            colors[curIndex + 1] = color * 1f;
            colors[curIndex + 2] = color * col1;
            colors[curIndex + 3] = color * col1;
        }
        else
        {
            colors[curIndex + 0] = color;
            colors[curIndex + 1] = color;
            colors[curIndex + 2] = color;
            colors[curIndex + 3] = color;
        }

        // V is flipped from the tile rectangle. For image 0, tile.y ≈ 0.8755 and height ≈ 0.1235,
        // so v0 = 1 - 0.999 ≈ 0.001 and the top vertices get v ≈ 0.1245.
        uvs[curIndex + 0] = new Vector2(Meshes[(int)I].IMGTile.x, 1 - (Meshes[(int)I].IMGTile.y + Meshes[(int)I].IMGTile.height));
        uvs[curIndex + 1] = new Vector2(Meshes[(int)I].IMGTile.x + Meshes[(int)I].IMGTile.width, uvs[curIndex].y);
        uvs[curIndex + 2] = new Vector2(uvs[curIndex].x, uvs[curIndex].y + Meshes[(int)I].IMGTile.height);
        uvs[curIndex + 3] = new Vector2(uvs[curIndex + 1].x, uvs[curIndex + 2].y);



        // Flush's index math relies on this step of 4 per quad.
        curIndex += 4;
    }

    /// <summary>
    /// White-tinted overload.
    /// </summary>
    public static void pushQuadRelScreen(Rect rPos, ImgName I, float depth = 0)
    {
        pushQuadRelScreen(rPos, I, Color.white, depth);
    }

    /// <summary>
    /// Uses the same batching as pushQuad, but rPos is given in 0..1 screen fractions. Coordinates
    /// map as x → 2x - 1 and y → 1 - 2y, so y grows downward, and every vertex is also lowered by
    /// rPos.width / 2.
    /// </summary>
    public static void pushQuadRelScreen(Rect rPos, ImgName I, Color color, float depth = 0)
    {
        // handle exceptions
        if (EffectUI.suppress) return;

        // if we are switching textures OR we are full... dump the vertex buffer
        if (curIndex == maxVerts || (int)I / 128 != VUVIndex)
        {
            Flush();
        }
        VUVIndex = (int)I / 128;

        // Here v0 is the top-left corner and v2 the bottom-left. For rPos (0.5, 0.25, 0.1, 0.2):
        // v0 = (0, 0.45), v1 = (0.2, 0.45), v2 = (0, 0.05), v3 = (0.2, 0.05).
        vertices[curIndex] = new Vector3(2f * rPos.x - 1, 1 - 2 * rPos.y - rPos.width / 2, depth);

        vertices[curIndex + 1] = new Vector3(2 * (rPos.x + rPos.width) - 1, 1 - 2 * rPos.y - rPos.width / 2, depth);
        vertices[curIndex + 2] = new Vector3(2 * rPos.x - 1, 1 - 2 * (rPos.y + rPos.height) - rPos.width / 2, depth);
        vertices[curIndex + 3] = new Vector3(2 * (rPos.x + rPos.width) - 1, 1 - 2 * (rPos.y + rPos.height) - rPos.width / 2, depth);

        // Vertices 2 and 3 are the bottom edge here, so the tint lands on the bottom, the opposite
        // of pushQuad.
        if (I == ImgName.ticker2_REDUCED)						//If you need fake BOLD, compress the COLOR...
        {
            Color col1 = new Color(0.85f, 0.90f, 0.90f, 1);			//Creates compressed color 
            colors[curIndex] = color * 1f;
            colors[curIndex + 1] = color * 1f;
            colors[curIndex + 2] = color * col1;
            colors[curIndex + 3] = color * col1;
        }
        else
        {
            colors[curIndex + 0] = color;
            colors[curIndex + 1] = color;
            colors[curIndex + 2] = color;
            colors[curIndex + 3] = color;
        }

        // UVs are assigned exactly as in pushQuad, so the low-v edge sits at the top of this quad,
        // which reverses pushQuad's orientation.
        uvs[curIndex + 0] = new Vector2(Meshes[(int)I].IMGTile.x, 1 - (Meshes[(int)I].IMGTile.y + Meshes[(int)I].IMGTile.height));
        uvs[curIndex + 1] = new Vector2(Meshes[(int)I].IMGTile.x + Meshes[(int)I].IMGTile.width, uvs[curIndex].y);
        uvs[curIndex + 2] = new Vector2(uvs[curIndex].x, uvs[curIndex].y + Meshes[(int)I].IMGTile.height);
        uvs[curIndex + 3] = new Vector2(uvs[curIndex + 1].x, uvs[curIndex + 2].y);

        curIndex += 4;
    }

    /// <summary>
    /// Sizes an icon to match a world height at its distance, using angles in the camera's vertical
    /// plane. It then draws the icon through DrawImageOnScreenWithScale with distance fading on.
    /// </summary>
    public static void DrawImageOnScreenWithWorldSizeAndDistScale(ImgName I, Vector3 worldPos, float height)
    {
        Vector3 direction = cam.transform.position - worldPos;

        // direction points from worldPos to the camera, so this angle exceeds 90 degrees when
        // worldPos lies in front of the camera. That case is drawn at a fixed scale of 1, and the
        // rest of the method is skipped.
        if (Vector3.Angle(direction, cam.transform.forward) > 90)
        {
            DrawImageOnScreenWithScale(I, worldPos, 1f, true);
            return;
        }

        float angle1 = Vector3.Angle(direction, cam.transform.up);
        float angle2 = Vector3.Angle(-direction, cam.transform.up);

        // The component of direction along the camera's up axis. If it is 0, the next division
        // yields infinity and Atan returns 90 degrees.
        float iconDist = Mathf.Cos(angle1 * Mathf.Deg2Rad) * direction.magnitude;
        float imageAngle = Mathf.Atan((height / 2) / iconDist) * Mathf.Rad2Deg;

        // Distances along camera up that bound the image above and below. Each is then measured as
        // an angle after its camera-right component is removed, so only the vertical angle counts.
        float far = Mathf.Tan((angle1 - imageAngle) * Mathf.Deg2Rad) * iconDist;
        float near = Mathf.Tan((angle2 - imageAngle) * Mathf.Deg2Rad) * iconDist;
        Vector3 tempDir = (cam.transform.up * far + cam.transform.position) - worldPos;
        Vector3 Projection1 = direction - cam.transform.right * Vector3.Dot(cam.transform.right, direction);
        Vector3 Projection2 = tempDir - cam.transform.right * Vector3.Dot(cam.transform.right, tempDir);
        float sizeF = Vector3.Angle(Projection1, Projection2);


        tempDir = (-cam.transform.up * near + cam.transform.position) - worldPos;
        Vector3 Projection3 = direction - cam.transform.right * Vector3.Dot(cam.transform.right, direction);
        Vector3 Projection4 = tempDir - cam.transform.right * Vector3.Dot(cam.transform.right, tempDir);
        float sizeN = Vector3.Angle(Projection3, Projection4);

        // Twice the angular size over the camera's field of view. For example, sizeF + sizeN = 6
        // with a 60-degree field of view gives a scale of 0.2.
        DrawImageOnScreenWithScale(I, worldPos, 2 * (sizeF + sizeN) / (cam.fieldOfView), true);
    }

    /// <summary>
    /// White-tinted overload.
    /// </summary>
    public static void DrawImageOnScreenWithScale(ImgName I, Vector3 worldPos, float scale, bool useDistScale, float rotRads = 0)
    {
        DrawImageOnScreenWithScale(I, Color.white, worldPos, scale, useDistScale);
    }

    public static void DrawImageOnScreenWithScale(ImgName I, Color color, Vector3 worldPos, float scale, bool useDistScale = true)
    {
        // Viewport x and y run from 0 to 1, and z is the distance in front of the camera in world
        // units.
        Vector3 screenSpot = cam.WorldToViewportPoint(worldPos);
        float distScale = 1f;
        // Fades linearly from 1 at the near plane to 0 halfway to the far plane. With near 0.3,
        // far 100.3 and z 25.3: 1 - 25/100 × 2 = 0.5.
        if (useDistScale) distScale = Mathf.Clamp01(1 - (screenSpot.z - cam.nearClipPlane) / (cam.farClipPlane - cam.nearClipPlane) * 2f);


        // Points behind the camera (negative z) are not drawn. The quad is 128 × scale × distScale
        // pixels across, offset from the point by 32 of those pixels, with depth -distScale. With
        // scale 1, distScale 0.5 and a 1000-pixel-wide screen, the width is 0.064 and the x offset
        // 0.016.
        if (screenSpot.z >= 0f)
            // Draw The Image!
            pushQuadRelScreen(new Rect(screenSpot.x - 32 * scale * distScale / Screen.width, screenSpot.y - 32 * scale * distScale / Screen.height, 128 * scale * distScale / Screen.width, 128 * scale * distScale / Screen.height), I, color, -distScale);
    }

    /// <summary>
    /// Draws an image centered on a 0..1 viewport position, and draws nothing when the position is
    /// outside [0, 1] on either axis. The quad is 128 × scale pixels on each side, with depth 10 -
    /// 9 × 350 / palletSize - depthNudge, about 6.92 for the default palletSize of 1024.
    /// </summary>
    public static void DrawImageOnScreen2DWithScale(ImgName I, Vector2 viewPortPos, float scale = 0.5f, float palletSize = 1024, float rotRads = 0, float depthNudge = 0f)
    {
        if (viewPortPos.x >= 0 && viewPortPos.x <= 1 &&
            viewPortPos.y >= 0 && viewPortPos.y <= 1)
            // Draw The Image!
            pushQuadRelScreen(new Rect(viewPortPos.x - 128 * scale / 2 / Screen.width, viewPortPos.y - 128 * scale / 2 / Screen.height, 128 * scale / Screen.width, 128 * scale / Screen.height), I, 10 - 9 * 350 / palletSize - depthNudge);
    }

    /// <summary>
    /// White-tinted overload.
    /// </summary>
    public static void pushImage(ImgName I, Vector2 ViewPortPosCenter, float size, float rotRads = 0)
    {
        pushImage(I, ViewPortPosCenter, size, Color.white, rotRads);
    }

    /// <summary>
    /// Draws an image of size pixels centered on a viewport position, scaled by a
    /// platform-dependent correction.
    /// </summary>
    public static void pushImage(ImgName I, Vector2 ViewPortPosCenter, float size, Color color, float rotRads = 0)
    {
        // On iPhone and Windows players the correction is resMult × (width / (height / 480)) /
        // 854. A 1136×640 screen gives 1136 / 1.333 = 852, and 852 / 854 ≈ 0.998. Every other
        // platform uses resMult alone.
        float HUDResProportionCorrected = 1;
        if (!(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WindowsPlayer))
        {
            HUDResProportionCorrected = HUD_MESH.resMult;									//OnGUI coords to REAL PHONE
        }
        else
        {
            HUDResProportionCorrected = HUD_MESH.resMult * (Screen.width / (Screen.height / 480f)) / 854f;					//OnGUI coords to iOS simulator.
        }

        // The y offset is further multiplied by width / height (1.775 on a 1136×640 screen), while
        // the height is not.
        pushQuadRelScreen(new Rect(ViewPortPosCenter.x - size / 2 * HUDResProportionCorrected / Screen.width,
                           ViewPortPosCenter.y - size / 2 * HUDResProportionCorrected / Screen.height * Screen.width / Screen.height,
                           size * HUDResProportionCorrected / Screen.width, size * HUDResProportionCorrected / Screen.height),
                           I, color);
    }

    #region GUI_DRAWING_METHODS
    /// <summary>
    /// Draws the background over the whole rect. The foreground is offset by 36 × resMult pixels in
    /// x and 20 × resMult pixels in y, and twice those amounts are taken off its width and height.
    /// On a 1000-pixel-wide screen with size.x 0.5 and percentFull 0.5, the fill is 0.25 - 0.072 =
    /// 0.178 wide.
    /// </summary>
    public static void pushProgressBarRelViewPort(ImgName IBackGround, ImgName IForeGround, Vector2 botLeft, Vector2 size, float percentFull)
    {
        pushQuadRelScreen(new Rect(botLeft.x, botLeft.y, size.x, size.y), IBackGround);
        pushQuadRelScreen(new Rect(botLeft.x + 2f * (16f + 2f) * HUD_MESH.resMult / Screen.width, botLeft.y + 2f * (8f + 2f) * HUD_MESH.resMult / Screen.height,
                            size.x * percentFull - 2f * (16f + 2f) * HUD_MESH.resMult * 2f / Screen.width, size.y - 2f * (8f + 2f) * HUD_MESH.resMult * 2f / Screen.height), IForeGround);
    }

    /// <summary>
    /// Centers a quad w wide on cx and widens it by 33 × resMult pixels on each side; on a
    /// 1000-pixel-wide screen a width of 0.5 becomes 0.566. The y starts 64 pixels before cy, and
    /// the height grows by 32 pixels.
    /// </summary>
    public static void pushQuadIPH4Framed(ImgName I, float cx, float cy, float w, float h)
    {
        HUD_MESH.pushQuadRelScreen(new Rect((cx - w / 2 - (32f + 1f) * resMult / (float)Screen.width), (cy - 64f / Screen.height),
                                      (w + (32f + 1f) * 2f * resMult / (float)Screen.width), h + 32f / Screen.height), I);
    }

#endregion

    /// <summary>
    /// Moves the frame 24 × resMult pixels up and left while growing its width and height by the
    /// same 24, so the right and bottom edges stay put. The result is passed to
    /// DrawTextureWithUVsTile3 in pixel units.
    /// </summary>
    public static void pushGUIStyle(Rect frame, int backUV, float palletSize = 1024, float depthNudge = 0)
    {
        //Draw back
        DrawTextureWithUVsTile3(new Rect(frame.xMin - 48f / 2 * HUD_MESH.resMult, frame.yMin - 48f / 2 * HUD_MESH.resMult, frame.width + 48 / 2 * HUD_MESH.resMult, frame.height + 48 / 2 * HUD_MESH.resMult), backUV, palletSize, depthNudge); //BG
    }
}

// The prefabs (Resources paths) that the scripts in src/ load, built in code as the Unity editor
// would have saved them. Art is blank placeholders; the numbers are plain values.
//
// World layout (main_camera looks along +z, so x is across the screen and y up; z is depth, as on
// the original's ground plane): the hero stands at HeroPosition, the monsters stand on the ground
// (y 0) to its right in four slots of rising distance (7 to 14.5 units) fanned out in depth at
// 0, +12, -12 and +24 degrees from the hero, so the arrow that flies from the bow (ArrowOn) to
// any slot passes 1.4 units or more from every other one (a normal box is 0.5 wide, the arrow
// 0.25): it hits the monster it was aimed at, also one picked by tap. Slots are apart in x too,
// for the tap ray along +z.
//
// Every root but the hero's is saved inactive: the scripts switch each copy on when it is used
// (and switch it off right after Instantiate anyway), so Instantiate wakes none of them early.
using UnityEngine;

public static class Prefabs
{
	public static readonly Vector3 HeroPosition = new Vector3(-7f, 0f, 0f), BowOffset = new Vector3(0f, 1f, 0f);
	public static readonly Vector3[] Slots =
	{
		new Vector3(0f, 0f, 0f), new Vector3(2.3f, 0f, 2f), new Vector3(4.7f, 0f, -2.5f), new Vector3(6.3f, 0f, 5.9f)
	};

	// Monster collider in local units (times the monster's Size): feet at the origin, so an arrow
	// that reaches the monster's position is inside it.
	static readonly Vector3 BoxCenter = new Vector3(0f, 0.9f, 0f), BoxSize = new Vector3(0.9f, 2.2f, 0.9f);

	// ------------------------------------------------------------------ the table
	// Normal kinds: id (no '_', it is split out of the object name), Korean and English names,
	// base power (the code adds AddMonpower per map cleared), size.
	struct Kind
	{
		public string id, ko, en; public float power, size;
		public Kind(string id, string ko, string en, float power, float size) { this.id = id; this.ko = ko; this.en = en; this.power = power; this.size = size; }
	}

	static readonly Kind[] Kinds =
	{
		new Kind("Slime", "슬라임", "Slime", 2, 1.0f),        new Kind("Mushroom", "버섯", "Mushroom", 2, 1.0f),
		new Kind("Wolf", "늑대", "Wolf", 3, 1.1f),            new Kind("Goblin", "고블린", "Goblin", 3, 1.0f),
		new Kind("Bat", "박쥐", "Bat", 2, 0.9f),              new Kind("Spider", "거미", "Spider", 3, 1.0f),
		new Kind("Scorpion", "전갈", "Scorpion", 3, 1.0f),    new Kind("Mummy", "미라", "Mummy", 3, 1.1f),
		new Kind("Skeleton", "해골", "Skeleton", 3, 1.1f),    new Kind("Yeti", "설인", "Yeti", 4, 1.2f),
		new Kind("IceGolem", "얼음 골렘", "Ice Golem", 4, 1.2f), new Kind("Imp", "불꽃 임프", "Fire Imp", 4, 0.9f),
		new Kind("LavaGolem", "용암 골렘", "Lava Golem", 4, 1.2f), new Kind("Ghost", "유령", "Ghost", 3, 1.0f),
		new Kind("DarkKnight", "흑기사", "Dark Knight", 4, 1.2f), new Kind("Lizardman", "리자드맨", "Lizardman", 4, 1.1f),
	};

	// Bosses (power is the boss's Power), four maps each, with their Hitcount, which picks MonsterAction's power multiplier:
	// 3 (ogre, gargoyle) x1, 2 (goblin boss) x1.7, other (red dragon) x2.6. The map's mini bosses
	// use the same Hitcount (and take 0.6 of that).
	static readonly Kind[] Bosses =
	{
		new Kind("Ogre", "오우거", "Ogre", 4, 2.2f),           new Kind("GoblinKing", "고블린 왕", "Goblin King", 4, 2.0f),
		new Kind("Gargoyle", "가고일", "Gargoyle", 4, 2.2f),   new Kind("RedDragon", "붉은 용", "Red Dragon", 4, 2.4f),
	};
	static readonly int[] BossHitcount = { 3, 2, 3, 1 };

	const float MiniBossPower = 2f, MiniBossSize = 1.6f;
	// Monsters in the normal sets 0..3; the mini-boss sets 4..8 are the mini boss alone (the code
	// ends a mini-boss fight at any death in the wave); 9 is the boss alone, 10 the thief alone.
	static readonly int[] NormalCount = { 2, 3, 4, 3 };

	// ------------------------------------------------------------------ registration
	public static void Register()
	{
		Resources.Register("Hero_Archer", Hero);
		Resources.Register("Arrow", Arrow);

		Resources.Register("DamageLabel", () => Label("DamageLabel", "DamageLabel", new Color(1f, 0.3f, 0.2f), 0.8f));
		Resources.Register("gainExpLabel", () => Label("gainExpLabel", null, new Color(0.6f, 1f, 0.4f), 1f));
		Resources.Register("HPHeallingLabel", () => Label("HPHeallingLabel", null, new Color(0.3f, 1f, 0.3f), 1f));
		Resources.Register("MPHeallingLabel", () => Label("MPHeallingLabel", null, new Color(0.3f, 0.6f, 1f), 1f));
		Resources.Register("BuffLabel", () => Label("BuffLabel", null, new Color(1f, 0.9f, 0.3f), 1f));

		Resources.Register("Icon_GoldDrop", () => Icon("Icon_GoldDrop", "Gold"));
		Resources.Register("Icon_GemDrop", () => Icon("Icon_GemDrop", "Gem"));
		Resources.Register("Icon_HalidomDrop", () => Icon("Icon_HalidomDrop", "Halidom"));
		Resources.Register("Icon_Buff", BuffIcon);

		// Effects that end by themselves get EffectLifeTime (life in seconds); the buff auras
		// (PowerUpEffect...) are switched off by the skill or potion that started them.
		Effect("healEffect", 1.5f);
		Effect("lv_up", 2f);
		Effect("HitEffect", 0.5f);
		Effect("PowerUpEffect", 0f);
		Effect("SpeedUpEffect", 0f);
		Effect("GoldUpEffect", 0f);
		Effect("defenseupeffect", 0f);
		Effect("PowerUp_start", 1.5f);
		Effect("SpeedUp_start", 1.5f);
		Effect("GoldUp_start", 1.5f);
		Effect("DefenseUp_start", 1.5f);
		Effect("lightning", 1f);
		Effect("GoldDrop", 1f);

		for (int scene = 1; scene <= 16; scene++)
			for (int set = 0; set < 11; set++)
			{
				int sc = scene, st = set;
				Resources.Register("Monster/Scene" + scene + "/MonSet_" + set, () => MonsterSet(sc, st));
			}
		for (int i = 0; i < 3; i++)
		{
			int n = i;
			Resources.Register("Children/Children_" + i, () => Child(n));
		}
	}

	// ------------------------------------------------------------------ helpers
	internal static GameObject Obj(string name, Transform parent, Vector3 localPosition, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.localPosition = localPosition;
		if (!active) go.SetActive(false);
		return go;
	}

	static AnimationClip Clip(string name, float length, bool loop = false, string evt = null, float evtTime = 0f)
	{
		AnimationClip c = new AnimationClip();
		c.name = name;
		c.length = length;
		if (loop) c.wrapMode = WrapMode.Loop;
		if (evt != null) c.AddEvent(new AnimationEvent { time = evtTime, functionName = evt });
		return c;
	}

	// Legacy Animation holding the clips; the first is the default clip that plays on enable
	// unless auto is false.
	static Animation Anim(GameObject go, bool auto, params AnimationClip[] clips)
	{
		Animation a = go.AddComponent<Animation>();
		foreach (AnimationClip c in clips) a.AddClip(c, c.name);
		a.playAutomatically = auto;
		if (auto) a.clip = clips[0];
		return a;
	}

	static Material Mat(string name)
	{
		Material m = new Material();
		m.name = name;
		return m;
	}

	// The mesh: a child "body" with a MeshRenderer.
	static GameObject Body(GameObject owner, Material m)
	{
		GameObject body = Obj("body", owner.transform, Vector3.zero);
		body.AddComponent<MeshRenderer>().sharedMaterial = m;
		return body;
	}

	static BoxCollider Box(GameObject go)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.center = BoxCenter;
		box.size = BoxSize;
		return box;
	}

	// ------------------------------------------------------------------ hero and arrow
	static GameObject Hero()
	{
		GameObject hero = Obj("Hero_Archer", null, HeroPosition);
		Bootstrap.Audio(hero, "ArrowShot");
		Anim(hero, true, Clip("pc_battlestay", 1f, true), Clip("Attack", 0.5f), Clip("TakeDamage", 0.4f), Clip("pc_dead", 1.5f));
		Body(hero, Mat("Hero_Archer"));
		HeroArcher h = hero.AddComponent<HeroArcher>();
		h.HitSound = Bootstrap.Clip("HeroHit");
		h.ShotSound = Bootstrap.Clip("ArrowShot");
		h.dieSound = Bootstrap.Clip("HeroDie");
		h.reLiveSound = Bootstrap.Clip("HeroRelive");

		// The bow: HeroArcher and ArrowMovement find it by name, and Arrowon.OnEnable finds the
		// hero clone, so it is part of the hero (it wakes with the clone, after the hero exists).
		// Each shot plays its clip, whose event releases a pooled arrow from here.
		GameObject bow = Obj("ArrowOn", hero.transform, BowOffset);
		Anim(bow, false, Clip("ArrowOn", 0.4f, false, "ArrowOn", 0.2f));
		bow.AddComponent<Arrowon>();
		return hero;
	}

	// Flies at 20 units/s (2/3 of a unit per frame), less than the depth of a monster's box, so a
	// step never jumps over one.
	static GameObject Arrow()
	{
		GameObject arrow = Obj("Arrow", null, HeroPosition, false);
		arrow.tag = "MainArrow";
		SphereCollider c = arrow.AddComponent<SphereCollider>();
		c.isTrigger = true;
		c.radius = 0.25f;
		Body(arrow, Mat("Arrow"));
		arrow.AddComponent<ArrowMovement>().speed = 20f;
		return arrow;
	}

	// ------------------------------------------------------------------ labels, icons, effects
	// Floating labels. Labellifetime keeps the DamageLabel-tagged ones in place and lets the
	// others drift up.
	static GameObject Label(string name, string tag, Color color, float life)
	{
		GameObject go = Obj(name, null, Vector3.zero, false);
		if (tag != null) go.tag = tag;
		UILabel l = go.AddComponent<UILabel>();
		l.color = color;
		go.AddComponent<Labellifetime>().life = life;
		return go;
	}

	// A fly-icon. It starts at StartPos in its container's space, then each frame moves toward the
	// tagged target's localPosition less an x/y offset drawn from Min..Max (the offsets melt away
	// in about 20 frames), so the icons fan out and land on the target within a second.
	static GameObject Icon(string name, string target)
	{
		GameObject go = Obj(name, null, Vector3.zero, false);
		go.AddComponent<UISprite>().spriteName = "Icon_" + target;
		Bootstrap.Audio(go, target + "Drop");
		RewardIconMovement r = go.AddComponent<RewardIconMovement>();
		r.endPosName = target;
		r.StartPos = new Vector2(0f, -320f);
		r.MinX = 40; r.MaxX = 160;
		r.MinY = 40; r.MaxY = 160;
		return go;
	}

	static GameObject BuffIcon()
	{
		GameObject go = Obj("Icon_Buff", null, Vector3.zero, false);
		go.AddComponent<UISprite>().spriteName = "Icon_Buff";
		go.AddComponent<BuffIconLifeScripts>();
		GameObject gage = Obj("CoolTimeGage", go.transform, Vector3.zero);
		gage.AddComponent<UISprite>().spriteName = "Icon_Buff_Gage";
		gage.AddComponent<UIProgressBar>().value = 0f;
		return go;
	}

	static void Effect(string name, float life)
	{
		Resources.Register("Effects/" + name, () =>
		{
			GameObject go = Obj(name, null, Vector3.zero, false);
			Bootstrap.Audio(go, name);
			Body(go, Mat(name));
			if (life > 0f) go.AddComponent<EffectLifeTime>().life = life;
			if (name == "lv_up")
			{
				go.AddComponent<Animator>();
				go.AddComponent<LevelUpEffect>();
			}
			return go;
		});
	}

	// ------------------------------------------------------------------ monsters
	// Normal kinds of map 'scene': two kinds that alternate over the slots, a third for the
	// mini boss.
	static Kind NormalKind(int scene, int slot) { return Kinds[(scene - 1 + slot % 2) % Kinds.Length]; }

	static GameObject MonsterSet(int scene, int set)
	{
		GameObject root = Obj("MonSet_" + set, null, Vector3.zero, false);
		MonsterTargeting targeting = root.AddComponent<MonsterTargeting>();
		targeting.MonsterSetNumber = "MonSet_" + set;
		targeting.MonsterNumber = new GameObject[4];
		int n;
		if (set < 4)
		{
			n = NormalCount[set];
			for (int i = 0; i < n; i++)
				targeting.MonsterNumber[i] = Monster(root, set, i, NormalKind(scene, i), MonsterAction.monType.Normal);
		}
		else if (set < 9)
		{
			n = 1;
			Kind k = Kinds[(scene + 1) % Kinds.Length];
			Kind chief = new Kind(k.id + "Chief", "대장 " + k.ko, k.en + " Chief", MiniBossPower, MiniBossSize);
			targeting.MonsterNumber[0] = Monster(root, set, 0, chief, MonsterAction.monType.MiniBoss, BossHitcount[(scene - 1) / 4]);
		}
		else if (set == 9)
		{
			n = 1;
			targeting.MonsterNumber[0] = Monster(root, set, 0, Bosses[(scene - 1) / 4], MonsterAction.monType.Boss, BossHitcount[(scene - 1) / 4]);
		}
		else
		{
			n = 1;
			targeting.MonsterNumber[0] = Thief(root);
		}
		targeting.Num = n;
		return root;
	}

	// One monster, named <kind>_<set>_<slot> (MonsterAction reads set and slot from the name).
	static GameObject Monster(GameObject set, int setIndex, int slot, Kind k, MonsterAction.monType type, int hitcount = 3)
	{
		GameObject go = Obj(k.id + "_" + setIndex + "_" + slot, set.transform, Slots[slot]);
		go.tag = "Monster";
		Box(go);
		Bootstrap.Audio(go, k.id + "_TakeDamage");
		Anim(go, true, Clip("Idle", 1f, true), Clip("Attack01", 1f), Clip("takedamage", 0.5f), Clip("Dead", 1f));

		Material normal = Mat(k.id), target = Mat(k.id + "_Target");
		GameObject body = Body(go, normal);

		MonsterAction m = go.AddComponent<MonsterAction>();
		bool boss = type == MonsterAction.monType.Boss, mini = type == MonsterAction.monType.MiniBoss;
		m.montype = type;
		m.activeType = MonsterAction.ActiveType.Attack;
		m.MonaterName = k.ko;
		m.MonaterNameEnglish = k.en;
		m.monsterKind = k.id;
		m.Size = k.size;
		m.Power = k.power;
		m.Hitcount = hitcount;
		m.AttackDelayMin = boss || mini ? 4f : 3f;
		m.AttackDelayMax = boss || mini ? 7f : 6f;
		m.attackspeed = 2f;
		m.hitEffectPosion = k.size;
		m.monstarhpbarposition = 0.3f * k.size;
		m.RewardExp = boss ? 10f : mini ? 3f : 1f;
		m.additemProb = boss ? 100 : 10;
		m.body = body;
		m.bodyMaterials = new[] { normal, target };
		m.DeadSound = Bootstrap.Clip(k.id + "_Dead");
		m.TakeDamageSound = Bootstrap.Clip(k.id + "_TakeDamage");
		m.GoldGetSound = Bootstrap.Clip("GoldGet");

		// The attack: MonsterAction plays "<kind>_AttackOn" here when its timer runs out (every
		// frame until the hit lands), and the clip's event at time 0 calls AttackStart at once.
		GameObject atk = Obj("AttackAni", go.transform, Vector3.zero);
		Bootstrap.Audio(atk, k.id + "_Attack");
		Anim(atk, false, Clip(k.id + "_AttackOn", 0.5f, false, "AttackStart", 0f));
		Monster_AttackOn on = atk.AddComponent<Monster_AttackOn>();
		on.MonObj = go;
		on.hitsoundobj = atk;
		m.AttackAni = atk;
		return go;
	}

	// The bonus-round thief (set 10, slot 0): Monster_BonusGame, and the BtnBonusGame that hits it
	// when it is clicked. Not tagged Monster (it has no MonsterAction for CameraRay).
	static GameObject Thief(GameObject set)
	{
		GameObject go = Obj("TreasureHunter_10_0", set.transform, new Vector3(2.5f, 0f, 0f));
		Box(go);
		Bootstrap.Audio(go, "Thief_TakeDamage");
		Anim(go, true, Clip("Idle", 1f, true), Clip("takedamage", 0.5f), Clip("Dead", 1f));
		Body(go, Mat("TreasureHunter"));
		Monster_BonusGame b = go.AddComponent<Monster_BonusGame>();
		b.Size = 1.2f;
		b.attackspeed = 2f;
		b.monstarhpbarposition = 0.36f;
		b.DeadSound = Bootstrap.Clip("Thief_Dead");
		b.TakeDamageSound = Bootstrap.Clip("Thief_TakeDamage");
		b.GoldGetSound = Bootstrap.Clip("GoldGet");
		go.AddComponent<BtnBonusGame>().monsterBonusgameclass = b;
		return go;
	}

	// A rescued child: shows up beside the hero after a boss, for 5 seconds.
	static GameObject Child(int i)
	{
		GameObject go = Obj("Children_" + i, null, HeroPosition + new Vector3(2f, 0f, -1f + i), false);
		Bootstrap.Audio(go, "ChildrenThanks");
		Body(go, Mat("Children_" + i));
		go.AddComponent<ChildrenScript>().Size = 0.8f;
		return go;
	}
}

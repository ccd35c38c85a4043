/*
 * A playable Character subclass whose combat runs through animation events. The input overrides
 * (使用普攻, 使用一技能, 使用二技能, 使用子技能二) check 受击状态 and 攻击状态 and call 攻击转阶段 to start a stage. The animation
 * then calls A动画事件 with frame ids, and that method branches on 当前动画名 to spawn attack boxes, grab
 * boxes, effects, dashes and sounds. Grab boxes name a callback that comes back through 抓取回调,
 * which sets the two hit flags that later frames read to pick a branch. Second-skill stages add
 * 当前能量 through 面麻能量增加, and at 90 or more that unlocks the enhanced effect and the special skill,
 * which spends all of it.
 */
using UnityEngine;

public class 面麻 : Character
{
	protected override void Awake()
	{
		base.Awake();
	}

	protected override void Start()
	{
		base.Start();
		// Start reads 技能图标 at indices 0, 1, 2 and 6, and 面麻能量增加 reads index 5, so the array needs
		// at least seven entries.
		显示UI脚本.Instance.技能图标更新(this.角色控制方, this.技能图标[0], this.技能图标[1], this.技能图标[2]);
		显示UI脚本.Instance.能量条图标更新(this.角色控制方, this.技能图标[6]);
	}

	protected override void Update()
	{
		base.Update();
		// The 3段 timer is checked first, so while it runs it sets the bar on its own. The bar is
		// the timer divided by 3, so a timer of 1.5 gives 0.5. When both timers are at or below
		// zero the bar is reset to 0.
		if (this.一技能3段可接计时 > 0f)
		{
			this.一技能黄条值 = this.一技能3段可接计时 / 3f;
			return;
		}
		if (this.一技能2段可接计时 > 0f)
		{
			this.一技能黄条值 = this.一技能2段可接计时 / 3f;
			return;
		}
		this.一技能黄条值 = 0f;
	}

	protected override void 霸体更新()
	{
		// The base update runs first, and the three checks below then override 霸体等级 by animation
		// name, in this order.
		base.霸体更新();
		if (this.霸体等级 < 3)
		{
			// 奥义 and 特殊技 raise any level below 3 up to 3. This check ignores 是否霸体, unlike the two
			// below.
			if (this.当前动画名 == "奥义" || this.当前动画名 == "特殊技")
			{
				this.霸体等级 = 3;
			}
		}
		if (this.霸体等级 != 1 && !this.是否霸体)
		{
			// Skill stages force the level to exactly 1, but only when 是否霸体 is false. A level of 3
			// set by the base for one of these animations is lowered to 1 here.
			if (this.当前动画名 == "一技能1段" || this.当前动画名 == "一技能2段" || this.当前动画名 == "二技能1段" || this.当前动画名 == "二技能2段" || this.当前动画名 == "二技能3段")
			{
				this.霸体等级 = 1;
			}
		}
		if (this.霸体等级 >= 1 && !this.是否霸体)
		{
			string animName = this.当前动画名;
			// Normal-attack stages drop any level of 1 or more back to 0, again only when 是否霸体 is
			// false.
			if (animName == "普攻1段" || animName == "普攻2段" || animName == "普攻3段" || animName == "普攻4段" || animName == "普攻5段")
			{
				this.霸体等级 = 0;
			}
		}
	}

	/// <summary>
	/// The outer chain matches 当前动画名 and the inner tests match 触发帧, and most branches return once
	/// handled. Ids such as 11, 21, 41, 42 and 71 are only distinct event ids; nothing here orders
	/// them numerically. A name or frame with no branch does nothing.
	/// </summary>
	public override void A动画事件(int 触发帧)
	{
		if (this.当前动画名 == "普攻1段")
		{
			if (触发帧 == 1)
			{
				this.水平冲刺(0.5f, 20f, 20f);
				this.播放音效(2, 3, 1f);
				return;
			}
			if (触发帧 == 2)
			{
				// Box centres are offset from 底座控制 by a multiple of 攻击方向.x, so the box flips with
				// facing. With the base at x = 10, facing −1 gives a centre of 10 + 2·(−1) = 8.
				Vector2 generatePosition = new Vector2(this.底座控制.transform.position.x + 2f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode = "跟随底座";
				Vector2 size = new Vector2(7.2f, 1.5f);
				string boxName = "普攻1段";
				Character source = this;
				// Each call builds a new two-element array, so one spawn's values never reach
				// another's.
				float[] attackRise2D = new float[]
				{
					0f,
					5.5f
				};
				this.生成攻击框(generatePosition, followMode, size, boxName, source, attackRise2D, 0.15f, 140, 0, "普攻", "击飞", 5f, "空中受击1", "僵直", 0.55f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 18f, 6f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 1, "斩击", 2, "暂无", "暂无");
				return;
			}
		}
		else if (this.当前动画名 == "普攻2段")
		{
			if (触发帧 == 1)
			{
				this.水平冲刺(2f, 30f, 20f);
				this.播放音效(4, 5, 1f);
				return;
			}
			if (触发帧 == 2)
			{
				Vector2 generatePosition2 = new Vector2(this.底座控制.transform.position.x + 1f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode2 = "跟随底座";
				Vector2 size2 = new Vector2(9f, 1.5f);
				string boxName2 = "普攻2段";
				Character source2 = this;
				float[] attackRise2D2 = new float[]
				{
					0f,
					7f
				};
				this.生成攻击框(generatePosition2, followMode2, size2, boxName2, source2, attackRise2D2, 0.15f, 160, 0, "普攻", "击飞", 9f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 35f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 2, "斩击", 2, "暂无", "暂无");
				return;
			}
		}
		else if (this.当前动画名 == "出场")
		{
			if (触发帧 == 1)
			{
				this.播放音效(1, 1f);
				return;
			}
		}
		else if (this.当前动画名 == "普攻3段")
		{
			if (触发帧 == 1)
			{
				this.水平冲刺(2f, 20f, 10f);
				this.播放音效(6, 7, 1f);
				return;
			}
			if (触发帧 == 2)
			{
				Vector2 generatePosition3 = new Vector2(this.底座控制.transform.position.x + 2f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode3 = "不跟随底座";
				Vector2 size3 = new Vector2(13.5f, 1.5f);
				string boxName3 = "普攻3段";
				Character source3 = this;
				float[] attackRise2D3 = new float[]
				{
					0f,
					6f
				};
				// This box is spawned with 不跟随底座 just before the 5-unit dash below, so it stays
				// where it was placed while the character moves on.
				this.生成攻击框(generatePosition3, followMode3, size3, boxName3, source3, attackRise2D3, 0.15f, 30, 0, "普攻", "浮空", 2.5f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 25f, 10f, "水平吸附", 5f * this.攻击方向.x, 0.1f, 35f, 0f, 0f, "暂无", 2, 0, "打击", 5, "暂无", "暂无");
				this.水平冲刺(5f, 35f, 10f);
				return;
			}
			if (触发帧 == 3)
			{
				Vector2 generatePosition4 = new Vector2(this.底座控制.transform.position.x + 3f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode4 = "跟随底座";
				Vector2 size4 = new Vector2(10f, 1.5f);
				string boxName4 = "普攻3段";
				Character source4 = this;
				float[] attackRise2D4 = new float[]
				{
					0f,
					6.5f
				};
				this.生成攻击框(generatePosition4, followMode4, size4, boxName4, source4, attackRise2D4, 0.2f, 170, 0, "普攻", "击飞", 11f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 55f, 5f, "暂无", 2f * this.攻击方向.x, 0.1f, 25f, 0.15f, 0f, "两次", 2, 3, "打击", 4, "暂无", "暂无");
				return;
			}
		}
		else if (this.当前动画名 == "普攻4段")
		{
			if (触发帧 == 1)
			{
				// The flag is cleared at the start of each swing, so frame 21 sees only a hit from
				// this swing's frame-2 grab box.
				this.普攻抓取命中 = false;
				this.水平冲刺(5f, 35f, 20f);
				this.播放音效(8, 9, 1f);
				// This branch has no return, so the frame-1 call goes on through the frame tests
				// below; none of them equal 1, so nothing else runs.
				this.定时无敌(0.3f);
			}
			if (触发帧 == 11)
			{
				this.水平冲刺(2f, 40f, 15f);
				return;
			}
			if (触发帧 == 2)
			{
				Vector2 generatePosition5 = new Vector2(this.底座控制.transform.position.x - 1.5f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode5 = "跟随底座";
				Vector2 size5 = new Vector2(13f, 2f);
				string boxName5 = "抓取";
				Character source5 = this;
				float[] attackRise2D5 = new float[]
				{
					0f,
					7f
				};
				// The last argument "普攻抓取命中检测" is the callback name that 抓取回调 matches in order to
				// set 普攻抓取命中.
				this.生成抓取框(generatePosition5, followMode5, size5, boxName5, source5, attackRise2D5, 0.16f, 150, 2, "普攻", true, "面麻抓取", "跟随抓取", 0.5f, "抓取受击2", 1.5f, "", this.攻击方向.x * 2.3f, "停止", 2, 1, 15f, 10f, 0f, 0f, "两次", 2, 4, "暂无", 1, "暂无", "暂无", "普攻抓取命中检测");
				return;
			}
			if (触发帧 == 21)
			{
				// On a miss, 攻击转阶段 moves 普攻4段 on with 27 and false. On a hit nothing happens here
				// and the animation carries on.
				if (!this.普攻抓取命中)
				{
					this.攻击转阶段("普攻4段", "普攻4段", 27, false);
				}
			}
			else if (触发帧 == 3)
			{
				Vector2 generatePosition6 = new Vector2(this.底座控制.transform.position.x + 2.3f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode6 = "跟随底座";
				Vector2 size6 = new Vector2(6f, 2f);
				string boxName6 = "普攻4段";
				Character source6 = this;
				float[] attackRise2D6 = new float[]
				{
					0f,
					4f
				};
				this.生成攻击框(generatePosition6, followMode6, size6, boxName6, source6, attackRise2D6, 0.15f, 50, 0, "普攻", "击飞", 11f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 11f, "空中受击1", "面麻抓取", "水平击退", 0, 1, 15f, 6f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 1, 0, "暂无", 4, "暂无", "暂无");
				return;
			}
		}
		else if (this.当前动画名 == "普攻5段")
		{
			if (触发帧 == 1)
			{
				this.播放音效(10, 11, 12, 13, 1f);
				return;
			}
			if (触发帧 == 2)
			{
				this.水平冲刺(1f, 15f, 10f);
				this.定时无敌(0.2f);
				return;
			}
			if (触发帧 == 3)
			{
				// The box position is read after 水平瞬移, so its −6 offset is measured from wherever
				// the teleport left the base.
				this.水平瞬移(7.5f);
				Vector2 generatePosition7 = new Vector2(this.底座控制.transform.position.x - 6f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode7 = "不跟随底座";
				Vector2 size7 = new Vector2(13f, 2f);
				string boxName7 = "普攻3段";
				Character source7 = this;
				float[] attackRise2D7 = new float[]
				{
					0f,
					6.5f
				};
				this.生成攻击框(generatePosition7, followMode7, size7, boxName7, source7, attackRise2D7, 0.15f, 50, 0, "普攻", "浮空", 2.5f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 6f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 10f, "水平吸附", 9f * this.攻击方向.x, 0.1f, 40f, 0f, 0f, "暂无", 2, 0, "暂无", 5, "暂无", "暂无");
				return;
			}
			if (触发帧 == 41)
			{
				this.水平冲刺(1f, 35f, 10f);
				return;
			}
			if (触发帧 == 42)
			{
				Vector2 generatePosition8 = new Vector2(this.底座控制.transform.position.x - 5f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode8 = "跟随底座";
				Vector2 size8 = new Vector2(22f, 2f);
				string boxName8 = "普攻5段";
				Character source8 = this;
				float[] attackRise2D8 = new float[]
				{
					0f,
					7f
				};
				this.生成攻击框(generatePosition8, followMode8, size8, boxName8, source8, attackRise2D8, 0.2f, 200, 0, "普攻", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 7f, "暂无", 0f, 0.1f, 25f, 0.3f, 0.1f, "定格", 1, 5, "斩击", 2, "闪红", "暂无");
				// The closing hit of the chain also shakes the screen through the shared combat
				// singleton.
				战斗通用事件.Instance.屏幕抖动("", 2);
				return;
			}
		}
		else if (this.当前动画名 == "一技能1段")
		{
			if (触发帧 == 1)
			{
				// The 90-energy threshold picks between two forms of 一技能. With enough energy this
				// frame plays the stronger sound and grants 0.35 of invulnerability. Otherwise
				// frame 2 grants 0.2 and dashes a shorter 7 instead of 8.5.
				if (this.当前能量 >= 90f)
				{
					this.播放音效(16, 17, 1f);
					this.定时无敌(0.35f);
				}
				else
				{
					this.播放音效(14, 15, 1f);
				}
				// The flag is cleared here so that frame 6 reacts only to the frame-5 grab of this
				// cast.
				this.一技能抓取命中 = false;
				return;
			}
			if (触发帧 == 2)
			{
				if (this.当前能量 >= 90f)
				{
					this.四面冲刺(8.5f, 30f, 10f, 15f);
				}
				else
				{
					this.定时无敌(0.2f);
					this.四面冲刺(7f, 30f, 10f, 15f);
				}
				Vector2 generatePosition9 = new Vector2(this.底座控制.transform.position.x + 0f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode9 = "跟随底座";
				Vector2 size9 = new Vector2(8f, 2f);
				string boxName9 = "抓取";
				Character source9 = this;
				float[] attackRise2D9 = new float[]
				{
					0f,
					7f
				};
				// This grab's callback is "暂无", which 抓取回调 does not match, so a hit here leaves
				// 一技能抓取命中 unset.
				this.生成抓取框(generatePosition9, followMode9, size9, boxName9, source9, attackRise2D9, 0.2f, 200, 2, "一技能", true, "面麻抓取", "跟随抓取", 0.5f, "抓取受击2", 1f, "面麻抓取", this.攻击方向.x * 1f, "停止", 2, 1, 15f, 10f, 0f, 0f, "单次", 2, 3, "暂无", 1, "暂无", "暂无", "暂无");
				return;
			}
			if (触发帧 == 21)
			{
				this.起跳(3f, 20f, 20f);
				return;
			}
			if (触发帧 == 3)
			{
				Vector2 generatePosition10 = new Vector2(this.底座控制.transform.position.x + 1f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode10 = "跟随底座";
				Vector2 size10 = new Vector2(8f, 2f);
				string boxName10 = "抓取";
				Character source10 = this;
				float[] attackRise2D10 = new float[]
				{
					0f,
					7f
				};
				this.生成抓取框(generatePosition10, followMode10, size10, boxName10, source10, attackRise2D10, 0.2f, 50, 2, "一技能", true, "面麻抓取", "跟随抓取", 0.8f, "抓取受击2", 1f, "面麻抓取", this.攻击方向.x * -2f, "停止", 2, 1, 15f, 10f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
				return;
			}
			// Frame 4 calls 起跳 with a negative second value and dashes. Frame 5 then calls 落地
			// before spawning its grab, so that grab is placed at the landed base.
			if (触发帧 == 4)
			{
				this.起跳(5f, -30f, 20f);
				this.水平冲刺(3f, 30f, 15f);
				return;
			}
			if (触发帧 == 5)
			{
				this.落地();
				Vector2 generatePosition11 = new Vector2(this.底座控制.transform.position.x + 0f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode11 = "跟随底座";
				Vector2 size11 = new Vector2(9f, 2f);
				string boxName11 = "抓取";
				Character source11 = this;
				float[] attackRise2D11 = new float[]
				{
					0f,
					7f
				};
				// Only this grab carries "一技能抓取命中检测", so it alone decides the frame-6 branch.
				this.生成抓取框(generatePosition11, followMode11, size11, boxName11, source11, attackRise2D11, 0.2f, 200, 2, "一技能", true, "面麻一技能抓取", "跟随抓取", 0f, "空中受击1", 1.5f, "面麻抓取", this.攻击方向.x * 2f, "停止", 2, 1, 15f, 10f, 0f, 0f, "单次", 2, 3, "暂无", 1, "暂无", "闪红", "一技能抓取命中检测");
				return;
			}
			if (触发帧 == 6)
			{
				// The branch needs a frame-5 hit. Below 90 energy it calls 攻击转阶段 on 一技能1段 with 37.
				// At 90 or more it switches to 一技能2段 from 0, so energy 95 plus a hit leads to the
				// enhanced follow-up. On a miss this frame does nothing.
				if (this.一技能抓取命中)
				{
					if (this.当前能量 < 90f)
					{
						this.攻击转阶段("一技能1段", "一技能1段", 37);
						return;
					}
					this.攻击转阶段("一技能2段", "一技能2段", 0);
					return;
				}
			}
			else if (触发帧 == 7)
			{
				Vector2 generatePosition12 = new Vector2(this.底座控制.transform.position.x + 2.4f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode12 = "跟随底座";
				Vector2 size12 = new Vector2(10f, 2f);
				string boxName12 = "抓取";
				Character source12 = this;
				float[] attackRise2D12 = new float[]
				{
					0f,
					6f
				};
				this.生成抓取框(generatePosition12, followMode12, size12, boxName12, source12, attackRise2D12, 0.2f, 50, 2, "一技能", true, "面麻一技能抓取", "跟随抓取", 0.5f, "抓取受击1", 0.5f, "面麻一技能抓取", this.攻击方向.x * 2.5f, "停止", 2, 1, 15f, 10f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
				return;
			}
			if (触发帧 == 71)
			{
				this.播放音效(18, 19, 1f);
				Vector2 generatePosition13 = new Vector2(this.底座控制.transform.position.x + 2.4f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode13 = "跟随底座";
				Vector2 size13 = new Vector2(10f, 2f);
				string boxName13 = "抓取";
				Character source13 = this;
				float[] attackRise2D13 = new float[]
				{
					0f,
					6f
				};
				this.生成抓取框(generatePosition13, followMode13, size13, boxName13, source13, attackRise2D13, 0.2f, 50, 2, "一技能", true, "面麻一技能抓取", "跟随抓取", 0.8f, "抓取受击1", 1.5f, "面麻一技能抓取", this.攻击方向.x * 2.8f, "停止", 2, 1, 15f, 10f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
				return;
			}
			if (触发帧 == 8)
			{
				Vector2 generatePosition14 = new Vector2(this.底座控制.transform.position.x + 2.6f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode14 = "跟随底座";
				Vector2 size14 = new Vector2(8f, 2f);
				string boxName14 = "抓取";
				Character source14 = this;
				float[] attackRise2D14 = new float[]
				{
					0f,
					6f
				};
				this.生成抓取框(generatePosition14, followMode14, size14, boxName14, source14, attackRise2D14, 0.2f, 50, 2, "一技能", true, "面麻一技能抓取", "跟随抓取", 0.1f, "抓取受击2", 2f, "面麻一技能抓取", this.攻击方向.x * 5f, "停止", 2, 1, 15f, 10f, 0f, 0f, "单次", 2, 3, "打击", 5, "暂无", "暂无", "暂无");
				return;
			}
			if (触发帧 == 9)
			{
				Vector2 generatePosition15 = new Vector2(this.底座控制.transform.position.x + 2.6f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode15 = "跟随底座";
				Vector2 size15 = new Vector2(6.5f, 2f);
				string boxName15 = "一技能1段";
				Character source15 = this;
				float[] attackRise2D15 = new float[]
				{
					0f,
					6f
				};
				this.生成攻击框(generatePosition15, followMode15, size15, boxName15, source15, attackRise2D15, 0.15f, 50, 1, "一技能", "浮空", 2.5f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "暂无", 12f, "受击动作", "", "水平击退", 0, 1, 15f, 6f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 2, 6, "打击", 5, "暂无", "暂无");
				return;
			}
			if (触发帧 == 10)
			{
				Vector2 generatePosition16 = new Vector2(this.底座控制.transform.position.x + 2f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode16 = "跟随底座";
				Vector2 size16 = new Vector2(6.5f, 2f);
				string boxName16 = "一技能1段";
				Character source16 = this;
				float[] attackRise2D16 = new float[]
				{
					0f,
					7f
				};
				this.生成攻击框(generatePosition16, followMode16, size16, boxName16, source16, attackRise2D16, 0.2f, 80, 1, "一技能", "击飞", 12f, "空中受击2", "击飞", 14f, "空中受击2", "击飞", 14f, "空中受击2", "击飞", 12f, "空中受击2", "面麻一技能抓取", "水平击退", 0, 1, 20f, 5f, "水平吸附", 7f * this.攻击方向.x, 0.2f, 60f, 0.2f, 0f, "定格", 1, 3, "打击", 4, "暂无", "暂无");
				return;
			}
			if (触发帧 == 11)
			{
				// 技能预制体 index 1 serves the 一技能 and 奥义 effects, index 0 the 二技能 effects and index 2
				// the 特殊技 effect, so the array needs three entries.
				this.生成攻击特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 9f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "一技能普通", this, this.角色归属, "暂无", 0);
				return;
			}
		}
		else if (this.当前动画名 == "一技能2段")
		{
			// 一技能2段 handles frames from 7 onward only. It repeats the grab and hit sequence of
			// 一技能1段 but with a larger final hit, 100 instead of 80 and a suction of 13 instead of
			// 7, and it spawns its effect 15 ahead instead of 9.
			if (触发帧 == 7)
			{
				Vector2 generatePosition17 = new Vector2(this.底座控制.transform.position.x + 2.4f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode17 = "跟随底座";
				Vector2 size17 = new Vector2(10f, 2f);
				string boxName17 = "抓取";
				Character source17 = this;
				float[] attackRise2D17 = new float[]
				{
					0f,
					6f
				};
				this.生成抓取框(generatePosition17, followMode17, size17, boxName17, source17, attackRise2D17, 0.2f, 50, 2, "一技能", true, "面麻一技能抓取", "跟随抓取", 0.5f, "抓取受击1", 0.5f, "面麻一技能抓取", this.攻击方向.x * 2.5f, "停止", 2, 1, 15f, 10f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
				return;
			}
			if (触发帧 == 71)
			{
				this.播放音效(20, 21, 1f);
				Vector2 generatePosition18 = new Vector2(this.底座控制.transform.position.x + 2.4f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode18 = "跟随底座";
				Vector2 size18 = new Vector2(10f, 2f);
				string boxName18 = "抓取";
				Character source18 = this;
				float[] attackRise2D18 = new float[]
				{
					0f,
					6f
				};
				this.生成抓取框(generatePosition18, followMode18, size18, boxName18, source18, attackRise2D18, 0.2f, 50, 2, "一技能", true, "面麻一技能抓取", "跟随抓取", 0.8f, "抓取受击1", 1.5f, "面麻一技能抓取", this.攻击方向.x * 2.8f, "停止", 2, 1, 15f, 10f, 0f, 0f, "单次", 1, 3, "暂无", 1, "暂无", "暂无", "暂无");
				return;
			}
			if (触发帧 == 8)
			{
				Vector2 generatePosition19 = new Vector2(this.底座控制.transform.position.x + 2.6f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode19 = "跟随底座";
				Vector2 size19 = new Vector2(8f, 2f);
				string boxName19 = "抓取";
				Character source19 = this;
				float[] attackRise2D19 = new float[]
				{
					0f,
					6f
				};
				this.生成抓取框(generatePosition19, followMode19, size19, boxName19, source19, attackRise2D19, 0.2f, 50, 2, "一技能", true, "面麻一技能抓取", "跟随抓取", 0.1f, "抓取受击2", 3f, "面麻一技能抓取", this.攻击方向.x * 5f, "停止", 2, 1, 15f, 10f, 0f, 0f, "单次", 2, 3, "打击", 5, "暂无", "暂无", "暂无");
				return;
			}
			if (触发帧 == 9)
			{
				Vector2 generatePosition20 = new Vector2(this.底座控制.transform.position.x + 2.6f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode20 = "跟随底座";
				Vector2 size20 = new Vector2(6.5f, 2f);
				string boxName20 = "一技能1段";
				Character source20 = this;
				float[] attackRise2D20 = new float[]
				{
					0f,
					6f
				};
				this.生成攻击框(generatePosition20, followMode20, size20, boxName20, source20, attackRise2D20, 0.15f, 60, 1, "一技能", "浮空", 2.5f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "暂无", 12f, "受击动作", "", "水平击退", 0, 1, 15f, 6f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 2, 6, "打击", 5, "暂无", "暂无");
				return;
			}
			if (触发帧 == 10)
			{
				Vector2 generatePosition21 = new Vector2(this.底座控制.transform.position.x + 2f * this.攻击方向.x, this.底座控制.transform.position.y);
				string followMode21 = "跟随底座";
				Vector2 size21 = new Vector2(6.5f, 2f);
				string boxName21 = "一技能1段";
				Character source21 = this;
				float[] attackRise2D21 = new float[]
				{
					0f,
					7f
				};
				this.生成攻击框(generatePosition21, followMode21, size21, boxName21, source21, attackRise2D21, 0.2f, 100, 1, "一技能", "击飞", 12f, "空中受击2", "击飞", 14f, "空中受击2", "击飞", 14f, "空中受击2", "击飞", 12f, "空中受击2", "面麻一技能抓取", "水平击退", 0, 1, 20f, 5f, "水平吸附", 13f * this.攻击方向.x, 0.2f, 60f, 0.2f, 0f, "定格", 1, 3, "打击", 4, "暂无", "暂无");
				return;
			}
			if (触发帧 == 11)
			{
				this.生成攻击特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 15f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "一技能强化", this, this.角色归属, "暂无", 0);
				return;
			}
		}
		else if (this.当前动画名 == "二技能1段")
		{
			if (触发帧 == 1)
			{
				this.播放音效(22, 1f);
				// Stage 1 adds 30 energy and stages 2 and 3 add 60. Starting from 40, stage 1
				// gives 70 and a stage 2 after it gives 130, which crosses the 90 threshold.
				this.面麻能量增加(30);
				return;
			}
			if (触发帧 == 2)
			{
				this.播放音效(10, 1f);
				this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 10f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "二技能法阵", this, this.角色归属, "暂无", 0);
				return;
			}
		}
		else if (this.当前动画名 == "二技能2段")
		{
			if (触发帧 == 1)
			{
				this.播放音效(24, 25, 1f);
				this.面麻能量增加(60);
				return;
			}
			if (触发帧 == 2)
			{
				this.播放音效(10, 1f);
				this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "二技能强化", this, this.角色归属, "暂无", 0);
				return;
			}
		}
		else if (this.当前动画名 == "二技能3段")
		{
			if (触发帧 == 1)
			{
				this.播放音效(26, 27, 1f);
				this.面麻能量增加(60);
				Vector2 generatePosition22 = new Vector2(this.底座控制.transform.position.x + 2.4f * this.攻击方向.x, this.底座位置.position.y + 0f);
				string followMode22 = "跟随底座";
				Vector2 size22 = new Vector2(10f, 2f);
				string boxName22 = "抓取";
				Character source22 = this;
				float[] attackRise2D22 = new float[]
				{
					0f,
					6f
				};
				this.生成抓取框(generatePosition22, followMode22, size22, boxName22, source22, attackRise2D22, 0.2f, 150, 2, "二技能", true, "面麻一技能抓取", "跟随抓取", 0.5f, "抓取受击2", 2f, "面麻一技能抓取", this.攻击方向.x * 2.5f, "停止", 2, 1, 15f, 10f, 0f, 0f, "单次", 1, 3, "暂无", 1, "暂无", "暂无", "暂无");
				return;
			}
			if (触发帧 == 2)
			{
				this.播放音效(10, 1f);
				this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "二技能组合技", this, this.角色归属, "暂无", 0);
				return;
			}
		}
		else if (this.当前动画名 == "特殊技")
		{
			if (触发帧 == 1)
			{
				this.生成纯特效(Resources.Load<GameObject>("通灵印"), new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "通灵印", "不跟随", this, "底特效层");
				// The special skill spends all energy: it sets the value to zero, hides the
				// enhanced effect and refreshes the status UI, and 使用子技能二 has already cleared
				// 子技能二可接.
				this.当前能量 = 0f;
				this.强化特效.SetActive(false);
				显示UI脚本.Instance.状态UI更新();
				return;
			}
			if (触发帧 == 2)
			{
				this.播放音效(30, 31, 1f);
				this.生成攻击特效(this.技能预制体[2], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y - 1f), new Vector2(1f, 1f), (int)this.攻击方向.x, "阴九尾", this, this.角色归属, "暂无", 0);
				return;
			}
		}
		else if (this.当前动画名 == "奥义")
		{
			if (触发帧 == 1)
			{
				// Frame 1 starts 时停 for 6.2 and zooms in near the character. Frame 2 pulls the
				// camera wider, spawns the close-up effect, calls 定时消失 with 6.5, hides the
				// enhanced effect and stops the animation.
				this.时停(6.2f);
				this.播放音效(28, 29, 1f);
				战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 12f, 4f, 0.9f, 15f);
				return;
			}
			if (触发帧 == 2)
			{
				战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 20f), 60f, 5f, 1f, 25f);
				this.生成攻击特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义特写", this, this.角色归属, "暂无", 0);
				this.定时消失(6.5f);
				this.强化特效.SetActive(false);
				this.动画停止();
				return;
			}
			if (触发帧 == 3)
			{
				// Frame 3 turns the enhanced effect back on if energy is still at or above 90,
				// then calls 镜头恢复.
				if (this.当前能量 >= 90f)
				{
					this.强化特效.SetActive(true);
				}
				战斗通用事件.Instance.镜头恢复();
			}
		}
	}

	/// <summary>
	/// The integer amount is added to the float energy with no upper cap. Every call that ends at
	/// or above 90 re-enables the effect, the sub-skill icon and 子技能二可接, even if they are already
	/// on. Every call refreshes the status UI.
	/// </summary>
	private void 面麻能量增加(int 能量)
	{
		this.当前能量 += 能量;
		if (this.当前能量 >= 90f)
		{
			this.强化特效.SetActive(true);
			显示UI脚本.Instance.子技能二启用(this.角色控制方, this.技能图标[5]);
			this.子技能二可接 = true;
		}
		显示UI脚本.Instance.状态UI更新();
	}

	/// <summary>
	/// Any hit reaction blocks input. Each stage change clears 普攻可接, so the next press advances
	/// only once that flag is true again.
	/// </summary>
	public override void 使用普攻()
	{
		if (this.受击状态 != "无")
		{
			return;
		}
		if (this.攻击状态 == "无")
		{
			this.普攻可接 = false;
			this.攻击转阶段("普攻1段", "普攻1段", 0);
			return;
		}
		if (this.攻击状态 == "普攻1段" && this.普攻可接)
		{
			// With 组合技可接 set during 普攻1段, the chain skips straight to 普攻5段.
			if (this.组合技可接)
			{
				this.普攻可接 = false;
				this.攻击转阶段("普攻5段", "普攻5段", 0);
				return;
			}
			this.普攻可接 = false;
			this.攻击转阶段("普攻2段", "普攻2段", 0);
			return;
		}
		else if (this.攻击状态 == "普攻2段" && this.普攻可接)
		{
			this.普攻可接 = false;
			this.攻击转阶段("普攻3段", "普攻3段", 0);
			return;
		}
		else if (this.攻击状态 == "普攻3段" && this.普攻可接)
		{
			this.普攻可接 = false;
			this.攻击转阶段("普攻4段", "普攻4段", 0);
			return;
		}
		else if (this.攻击状态 == "普攻4段" && this.普攻可接)
		{
			this.普攻可接 = false;
			this.攻击转阶段("普攻5段", "普攻5段", 0);
			return;
		}
	}

	public override void 使用一技能()
	{
		if (this.受击状态 != "无")
		{
			return;
		}
		// The cast needs either an idle state or 一技能可接, and a cooldown timer at or below zero. The
		// cooldown of 10 is started on the same call.
		if ((this.攻击状态 == "无" || this.一技能可接) && this.一技能冷却计时 <= 0f)
		{
			this.攻击转阶段("一技能1段", "一技能1段", 0);
			this.技能冷却("一技能", 10f);
		}
	}

	public override void 使用二技能()
	{
		if (this.受击状态 != "无")
		{
			return;
		}
		// The combo checks run before the plain cast. So with 组合技可接 set during 普攻4段 or either 一技能
		// stage, the press picks a combo stage with cooldown 10 even when 二技能可接 is also true. All
		// four paths share 二技能冷却计时.
		if (this.攻击状态 == "普攻4段" && this.组合技可接 && this.二技能冷却计时 <= 0f)
		{
			this.技能冷却("二技能", 10f);
			this.攻击转阶段("二技能2段", "二技能2段", 0);
			return;
		}
		if (this.攻击状态 == "一技能1段" && this.组合技可接 && this.二技能冷却计时 <= 0f)
		{
			this.技能冷却("二技能", 10f);
			this.攻击转阶段("二技能3段", "二技能3段", 0);
			return;
		}
		if (this.攻击状态 == "一技能2段" && this.组合技可接 && this.二技能冷却计时 <= 0f)
		{
			this.技能冷却("二技能", 10f);
			this.攻击转阶段("二技能3段", "二技能3段", 0);
			return;
		}
		// The fallback plain cast is allowed from idle or when 二技能可接 is set, and it starts the
		// longer cooldown of 12.
		if ((this.攻击状态 == "无" || this.二技能可接) && this.二技能冷却计时 <= 0f)
		{
			this.技能冷却("二技能", 12f);
			this.攻击转阶段("二技能1段", "二技能1段", 0);
			return;
		}
	}

	/// <summary>
	/// The 秘卷, 通灵, 奥义 and 替身 overrides pass straight through to the base behaviour.
	/// </summary>
	public override void 使用秘卷()
	{
		base.使用秘卷();
	}

	public override void 使用通灵()
	{
		base.使用通灵();
	}

	public override void 使用奥义()
	{
		base.使用奥义();
	}

	public override void 使用替身()
	{
		base.使用替身();
	}

	public override void 使用子技能二()
	{
		if (this.受击状态 != "无")
		{
			return;
		}
		if (this.子技能二可接)
		{
			// The special skill needs 子技能二可接, which only 面麻能量增加 sets, plus either an idle state or
			// 秘卷通灵可接. Clearing the flag and closing the UI icon keeps it from firing twice from
			// one energy fill.
			if (this.秘卷通灵可接 || this.攻击状态 == "无")
			{
				this.子技能二可接 = false;
				this.攻击转阶段("特殊技", "特殊技", 0);
				显示UI脚本.Instance.子技能关闭(this.角色控制方);
				return;
			}
		}
	}

	public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
	{
		// The callback names match the last string passed to 生成抓取框. Names this method does not
		// list, such as "暂无", are ignored.
		if (回调效果 == "普攻抓取命中检测")
		{
			this.普攻抓取命中 = true;
			return;
		}
		if (回调效果 == "一技能抓取命中检测")
		{
			this.一技能抓取命中 = true;
			return;
		}
		if (回调效果 == "奥义爆炸")
		{
			// "奥义爆炸" spawns the explosion effect at the base and pulls the camera into a wide
			// close-up above the character.
			this.生成攻击特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义爆炸", this, this.角色归属, "暂无", 0);
			战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 6f), 60f, 5f, 1.2f, 25f);
		}
	}

	/// <summary>
	/// Every energy change and 奥义 call SetActive on this object, so it must be assigned. It is
	/// shown while energy is at or above 90.
	/// </summary>
	public GameObject 强化特效;

	/// <summary>
	/// Set only by 抓取回调 and reset at frame 1 of 普攻4段; read at frame 21 of that stage.
	/// </summary>
	private bool 普攻抓取命中;

	/// <summary>
	/// Set only by 抓取回调 and reset at frame 1 of 一技能1段; read at frame 6 of that stage.
	/// </summary>
	private bool 一技能抓取命中;
}

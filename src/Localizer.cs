/*
 * A lazily created singleton that supplies user-facing strings in Japanese, Korean, Chinese or
 * English. The language flags are set once from Application.systemLanguage when Instance is first
 * read. Each string method tests the flags in a fixed order and falls back to English. Some
 * methods pull game state, such as level parameters and enemy wave counters, into the text.
 */
using UnityEngine;

public sealed class Localizer : ScriptableObject {
	private static Localizer instance;

	/// <summary>
	/// At most one flag can be true, because all three compare the same system language against
	/// different values. All false means English.
	/// </summary>
	public bool isjp,isko,istw;

	public static Localizer Instance {
		get {
			// The instance is a ScriptableObject built in code rather than loaded as an asset, and
			// the language flags are read only at this point.
			if (instance == null) {
				instance =  ScriptableObject.CreateInstance<Localizer>();
				instance.isjp=(Application.systemLanguage==SystemLanguage.Japanese)?true:false;
				instance.isko=(Application.systemLanguage==SystemLanguage.Korean)?true:false;
				instance.istw=(Application.systemLanguage==SystemLanguage.Chinese)?true:false;
			}
			return instance;
		}
	}

	/// <summary>
	/// Methods with no istw branch, like this one, return the English text on a Chinese system.
	/// </summary>
	public string StatusUpdated(){
		if(isjp) return "ステータスがアップデートされました。ウォールに投稿したので、$500獲得しました。";
		else if(isko) return "상태 업데이트를 완료했습니다. $500 를 획득했습니다.";
		else return "Status update successfuly posted on your wall, You've just earned $500";
	}

	public string OnceDay(){
		if(isjp) return "一日に一度だけ投稿できます。";
		else if(isko) return "하루에 한 번만 포스팅할 수 있습니다";
		else return "You may post only once a day";
	}

	public string NoNetwork(){
		if(isjp) return "ネットワークがつながっていません。";
		else if(isko) return "네트워크를 확인해 주세요";
		else return "Network is unreachable";
	}
	
	/// <summary>
	/// The localized strings here start with a space and end with a tab character, while the
	/// English string has neither.
	/// </summary>
	public string GotAce(){
		if(isjp) return " エースをゲット\t";
		else if(isko) return " 에이스를 획득하였습니다.\t";
		else if(istw) return " 獲得一張ACE!\t";
		else return "You've got the ace";
	}
	
	public string Twitted(){
		if(isjp) return "ツイッターに投稿しました。$500獲得しました。";
		else if(isko) return "트윗하셨습니다. $500 를 획득했습니다.";
		else return "Twitted succesfully. You've just earned $500";
	}

	/// <summary>
	/// There is no Japanese branch here, so a Japanese system gets the English text. The same holds
	/// for Score, Kills, TotalMoney, Time and Task.
	/// </summary>
	public string TaToContinue(){
		if(isko) return "계속하려면 클릭하세요";
		else if(istw) return "點擊螢幕繼續...";
		else return "tap to continue...";
	}

	public string Score(){
		if(isko) return "점수";
		else if(istw) return "得分";
		else return "SCORE";
	}
	
	
	/// <summary>
	/// There is no Korean branch here, so Korean systems get the English word.
	/// </summary>
	public string Maximum(){
		if(isjp) return "最大";
		else if(istw) return "最大";
		else return "Maximum";
	}

	public string Kills(){
		if(isko) return "임무";
		else if(istw) return "關卡";
		else return "kills";
	}
	
	public string TotalMoney(){
		if(isko) return "총 획득한 돈";
		else if(istw) return "獲得金額";
		else return "Total Money";
	}
	
	public string Time(){
		if(isko) return "시간";
		else if(istw) return "時間";
		else return "time";
	}	
	
	public string Task(){
		if(isko) return "임무";
		else if(istw) return "關卡";
		else return "TASK";
	}
	
	/// <summary>
	/// From here on, the else-if chains have no final else. The trailing return is reached only
	/// when all three flags are false.
	/// </summary>
	public string Damage(){
		if(isjp) return "ダメージ";
		else if(isko) return "데미지";
		else if(istw) return "傷害";
		return "Damage";
	}
		
	public string FireRate(){
		if(isjp) return "連射速度";
		else if(isko) return "연사 속도";
		else if(istw) return "開火速度";
		return "Fire Rate";
	}	
	
	public string Ammo(){
		if(isjp) return "弾薬";
		else if(isko) return "탄약";
		else if(istw) return "彈藥";
		return "Ammo";
	}	
	
	public string Cost(){
		if(isjp) return "コスト";
		else if(isko) return "가격";
		else if(istw) return "成本";
		return "COST";
	}	
	
	public string ExitGame(){
		if(isjp) return " ゲームを終了してもよろしいですか？\t";
		else if(isko) return " 게임을 끝내시겠습니까?\t";
		else if(istw) return " 您確定要離開遊戲嗎?\t";
		return "Are you sure to exit game?";
	}
	
	public string ResetGame(){
		if(isjp) return "ゲームの進行状況、お金、武器をすべてリセットしてもよろしいですか？";
		else if(isko) return "돈과 무기 등 모든 게임을 초기화 하시겠습니까?";
		else if(istw) return "您確定要將您所有的遊戲進度、金錢以及武器歸零嗎?";
		return "Do you want to reset all game progress, money and weapons?";
	}
	
	public string Robbery(){
		if(isjp) return "強盗";
		else if(isko) return "강탈";
		else if(istw) return "江洋大盜";
		return "Robbery";
	}
	
	public string Defend(){
		if(isjp) return "ディフェンス";
		else if(isko) return "방어";
		else if(istw) return "防禦戰";
		return "Defend";
	}
	
	public string Attack(){
		if(isjp) return "アタック";
		else if(isko) return "공격";
		else if(istw) return "全面進攻";
		return "Attack";
	}
	public string Survival(){
		if(isjp) return "サバイバル";
		else if(isko) return "생존";
		else if(istw) return "我要活下去";
		return "Survival";
	}
	
	public string Endless(){
		if(isjp) return "エンドレス";
		else if(isko) return "무한";
		else if(istw) return "永無止盡";
		return "Endless";
	}
	
	public string RoberryTask(){
		if(isjp) return "金を盗んで生き残れ。";
		else if(isko) return "돈가방을 획득하고 살아남으세요.";
		else if(istw) return "好好去搶一些錢回來吧!";
		// Reads the current level's bag count. levels_params is indexed first by the current game
		// mode, then by the one-based Level.curentLevelNumber minus one, so level 3 uses entry 2.
		// Only the English text includes the number.
		return "Get "+GameCalculator.levels_params[Game.gameMode][Level.curentLevelNumber-1].bags+" money bags and stay alive.";
	}
	
	public string DefendTask(){
		if(isjp) return "金を守りながら生き残れ。";
		else if(isko) return "돈가방을 지키고 살아남으세요.";
		else if(istw) return "別讓敵人輕易搶走你的錢!";
		// Uses the same level lookup as RoberryTask, again only in the English branch.
		return "Defend "+GameCalculator.levels_params[Game.gameMode][Level.curentLevelNumber-1].bags+" money bags and stay alive.";
	}	
	
	public string AttackTask(){
		if(isjp) return "爆薬を見つけて現金輸送車を破壊しろ。";
		else if(isko) return "폭탄을 찾아 현금수송차량을 폭파하세오.";
		else if(istw) return "找出藏起來的C4炸藥，搞定那些運鈔車";
		return "Find C4 and destroy the Money Truck";
	}
	
	public string SuvivalTask(){
		// Wave numbers are read from EnemyEmmiter's statics at call time, so the text reflects the
		// wave at that moment. The Chinese line shows the current wave first and then the total.
		if(isjp) return "最後まで生き残れ。\nWave "+EnemyEmmiter.curentWave+" of "+EnemyEmmiter.totalwaves;
		else if(isko) return "살아남으세요 \nWave  "+EnemyEmmiter.curentWave+" of "+EnemyEmmiter.totalwaves;
		else if(istw) return "試著活下去吧…. \n第 "+EnemyEmmiter.curentWave+"波，共 "+EnemyEmmiter.totalwaves+"波";
		return "Try to survive\nWave "+EnemyEmmiter.curentWave+" of "+EnemyEmmiter.totalwaves;
	}	
	
	public string EndlessTask(){
		if(isjp) return "最後まで生き残れ。";
		else if(isko) return "살아남으세요";
		else if(istw) return "試著活下去吧….";
		// Only the English text shows the current wave here. The localized versions have no
		// numbers.
		return "Just try to survive \nWave "+EnemyEmmiter.curentWave;
	}
	
	public string MisionColmpleted(){
        // Logs on every call, before the language is chosen.
        Debug.Log("MisionColmpleted");
		if(isjp) return "任務完了!";
		else if(isko) return "미션 완료!";
		else if(istw) return "任務，完成!";
		return "Mission Completed";
	}
	
	public string MissionFailed(){
        Debug.Log("MissionFailed");
		if(isjp) return "任務失敗";
		else if(isko) return "미션 실패";
		else if(istw) return "任務失敗";
		
		return "Mission Failed";
	}
	
	public string CanBuy(){
		if(isjp) return " アジトでは強力な武器が購入できるぞ";
		else if(isko) return "아지트에서 더욱 강력한 무기를 구매할 수 있습니다.";
		else if(istw) return "在藏身處中可以買到威力更強大的武器";
		return "You can buy powerful weapons in the hideout";
	}
	
	public string TryAgain(){
		if(isjp) return "もう一度プレイ";
		else if(isko) return "다시 도전하세요.";
		else if(istw) return "再試一次";
		return "Just try again";
	}
	
	
	/// <summary>
	/// Matches exact, case-sensitive names. Unknown names, and names with no branch for the active
	/// language, are returned unchanged. Some entries test Korean before Japanese, but since only
	/// one flag can be set, the order makes no difference.
	/// </summary>
	public string WeaponName(string wname){
		if(wname=="Sentrygun"){
			if(isjp) return "セントリーガン";
			else if(isko) return "자동기관총";
			else if(istw) return "機槍";
			return wname;
		}
		if(wname=="Mines"){
			if(isjp) return "地雷";
			else if(isko) return "지뢰";
			else if(istw) return "地雷";
			return wname;
		}
		if(wname=="Dynamite"){
			if(isjp) return "ダイナマイト";
			else if(isko) return "다이너마이트";
			else if(istw) return "炸藥";
			return wname;
		}
		if(wname=="Grenades"){
			if(isko) return "수류탄";
			else if(isjp) return "手りゅう弾";
			else if(istw) return "手榴彈";
			return wname;
		}
		if(wname=="Magnum"){
			if(isko) return "매그넘";
			else if(isjp) return "マグナム";
			else if(istw) return "麥格農";
			return wname;
		}
		if(wname=="Shotgun"){
			if(isko) return "샷건";
			else if(isjp) return "ショットガン";
			else if(istw) return "霰彈槍";
			return wname;
		}
		if(wname=="TommyGun"){
			if(isko) return "기관총";
			else if(isjp) return "トミーガン";
			else if(istw) return "衝鋒槍";
			return wname;
		}
		if(wname=="RocketLauncher"){
			if(isko) return "로켓 런처";
			else if(isjp) return "ロケットランチャー";
			else if(istw) return "火箭筒";
			return wname;
		}
		if(wname=="Flamethrower"){
			if(isjp) return "火炎放射器";
			else if(isko) return "화염방사기";
			else if(istw) return "火焰噴射器";
			return wname;
		}
		
		return wname;
	}
	/// <summary>
	/// Clearing the cached field makes the next read of Instance build a fresh object and read the
	/// system language again.
	/// </summary>
	void OnDestroy(){
		instance=null;
	}
}

using System.Collections.Generic;
using System.Threading;

namespace com.rg.VeldeTor
{
    /**数据类
     */
    public class Dt
    {
        /// <summary>
        /// Every server-data field below starts null and stays null until its response is stored.
        /// MagicGirlsMgr.Start reads dCard, dBdata and dBresc with no null check, so those must be
        /// filled before it runs.
        /// </summary>
        private Thread mDbThread = null;
        /// <summary>
        /// 后台返回的错误代码
        /// 10  Uid或者Usk验证失败
        /// 20  参数不合法
        /// 30  加锁没有成功
        /// 40  攻略还没开放
        /// 50  金币不足
        /// 60  没有可领取的签到
        /// </summary>
        public string SessionKey = string.Empty;

        public string dUid = "59";
        public string dUsk = "USER_SECRET_KEY_PLACEHOLDER";
        public string dSid = string.Empty; 
        public string dSgUid = string.Empty;//抽卡的uid
        public string dSgUsk = string.Empty;//抽卡的usk
        public string dServerURL = string.Empty;

        //登陆状态
        public RDNetwork.Ts[] dlist = null;
        //人生信息
        public DNetCub dCub = null;
        public DNetCsb dCsb = null;
        public DNetCbb dCbb = null;
        public DNetFhome dFhome = null;
        public RDBShop dBShop = null;
        /// <summary>
        /// 建造接受人生信息
        /// </summary>
        public DNetCsb.CsbTs dBuildReceive = null;
        /// <summary>
        /// 任务信息
        /// </summary>
        public DNetTask dTask = null;
        /// <summary>
        /// 物品库
        /// </summary>
        public RDDepot dDepot = null;
        /// <summary>
        /// 制作
        /// </summary>
        public DNetMake dMake = null;
        /// <summary>
        /// 抽卡获取回应
        /// </summary>
        public DNetAwards dAwards = null;
        /// <summary>
        /// 礼包
        /// </summary>
        public DNetDial dDial = null;
        /// <summary>
        /// 魔法少女
        /// </summary>
        public DNetBresc dBresc = null;
        /// <summary>
        /// 魔法少女战场
        /// </summary>
        public DNetBdata dBdata = null;
        /// <summary>
        /// 卡池
        /// </summary>
        public DNetCard dCard = null;
        public DNetDraw dDraw = null;
        public bool dShouldCheck = false;
        /// <summary>
        /// 首页提示
        /// </summary>
        public DNetMainTip dMainTip = null;
        /// <summary>
        /// 便当盒
        /// </summary>
        public DNetBag dBag = null;
        /// <summary>
        /// 地图
        /// </summary>
        public DNetAdvField dAdvField = null;
        public DNetAdvMap dAdvMap = null;
        //好友探险
        public DNetAdvFriend dAdvFriend = null;
        /// <summary>
        /// 订单
        /// </summary>
        public DNetOrder dOrder = null;
        /// <summary>
        /// 兑换
        /// </summary>
        public DNetExChange dExchange = null;
        /// <summary>
        /// 金钱
        /// </summary>
        public DNetCMoney dCMoney = null;
        /// <summary>
        /// 主界面
        /// </summary>
        public DNetMain dMain = null;

        /// <summary>
        /// 日销供货
        /// </summary>
        public DNetStall dStall = null;
        public DNetFriStall dFriStall = null;
        public DNetNpcBuy dNpcbuy = null;
        public DNetNpcSell dNpcsell = null;
        public DNetNpcNeed dNpcneed = null;
        public DNetNpcOrder dNpcorder = null;
        public DNetBuyRecord dBuyRecord = null;
        /// <summary>
        /// Filled by the constructor. Anything that picks a product by position depends on this
        /// insertion order.
        /// </summary>
        public List<string> PRODUCTINFO = new List<string>();
        public DNetNpcFund dNpcfund = null;
        public DNetShipping dShipping = null;
        public DNetFShipping dFShipping = null;
        /// <summary>
        /// 物品合成
        /// </summary>
        public DNetBinfo dBInfo = null;
        /// <summary>
        /// 商品合成
        /// </summary>
        public RDSinfo dSInfo = null;
        /// <summary>
        /// 好友列表
        /// </summary>
        public DNetFriendList dFriendList = null;
        public DNetFriendInvite dFriendInvite = null;
        public DNetFriendAdd dFriendAdd = null;
        /// <summary>
        /// 道具
        /// </summary>
        public DNetToolTip dToolTip = null;
        /// <summary>
        /// 邮件
        /// </summary>
        public DNetMail dMail = null;
        /// <summary>
        /// 萌宠
        /// </summary>
        public DNetPet dPet = null;
        /// <summary>
        /// 洋娃娃
        /// </summary>
        public DNetDoll dDoll = null;
        /// <summary>
        /// 魔法
        /// </summary>
        public DNetMagic dMagic = null;
        /// <summary>
        /// 玩法指导
        /// </summary>
        public DNetHelp dHelp = null;
        /// <summary>
        /// 宿舍
        /// </summary>
        public DNetDorm dDorm = null;
        /// <summary>
        /// 宿舍生产奖品
        /// </summary>
        public DNetDormGift dDormGift = null;
        ///<summary>
        ///升级奖励
        ///</summary>
        public int dlevelup = 0;
        /// <summary>
        /// Both level counters start at 0 until a response sets them.
        /// </summary>
        public int dlevelpl = 0;
        /// <summary>
        /// 梦娃送出
        /// </summary>
        public DNetDormReceive dDormReceive = null;
        /// <summary>
        /// 梦娃更换服装
        /// </summary>
        public DNetDormClothes dDormClothes = null;
        /// <summary>
        /// 梦娃调色
        /// </summary>
        public DNetDormBlend dDormBlend = null;
        /// <summary>
        /// 梦娃更换装饰
        /// </summary>
        public DNetDormAdorn dDormAdorn = null;
        /// <summary>
        /// 梦娃更换建筑
        /// </summary>
        public DNetDormBuild dDormBuild = null;
        /// <summary>
        /// 扭蛋
        /// </summary>
        public DNetGacha dGacha = null;
        /// <summary>
        /// 区域
        /// </summary>
        public DNetField dField = null;
        /// <summary>
        /// 转换器
        /// </summary>
        public DNetConvert dConvert = null;
        /// <summary>
        /// 首充大礼包
        /// </summary>
        public DNetTotalPay dTotalPay = null;
        /// <summary>
        /// 签到
        /// </summary>
        public DNetSign dSign = null;
        /// <summary>
        /// 新的首充奖励
        /// </summary>
        public DNetPayFirst dPayFirst = null;
        /// <summary>
        /// 迷藏积分
        /// </summary>
        public int MeiZiNum = 0;
        /// <summary>
        /// 体力获取
        /// </summary>
        public DNetGetPower dGetPower = null;
        /// <summary>
        /// 打折
        /// </summary>
        public DNetShopoff dShopoff = null;
        /// <summary>
        /// 梦娃升级
        /// </summary>
        public DNetLevelUp dLevelUp = null;
        /// <summary>
        /// 在线奖励
        /// </summary>
        public DNetOnlineReward dOnlineReward = null;
        //兑换码相关
        public DNetCode dCode = null;
        /// <summary>
        /// 搭档
        /// </summary>
        public DNetChoose dChoose = null;
        /// <summary>
        /// 迷宫
        /// </summary>
        public DNetMaze dMaze = null;
        /// <summary>
        /// 闯关萌宠 
        /// </summary>
        public DNetMgPet dMgPet = null;
        /// <summary>
        /// These string results have no initializer and start null, not empty, so test them with
        /// string.IsNullOrEmpty.
        /// </summary>
        public string dMgPetrs;
        /// <summary>
        /// 闯关捣蛋鬼
        /// </summary>
        public DNetMgCoffee dMgCoffee = null;
        public string dMgCoffeers;

        public string dBarrs;

        /// <summary>
        /// 后台抽取NPC
        /// </summary>
        public DNetCall dCall = null;
        /// <summary>
        /// All dialogue and loading flags start false on a new instance.
        /// </summary>
        public bool switchForLesson36 = false;
        public bool dShowSellTalk = false;
        public bool dShowLvUpTalk=false;
        public bool dShowPlayTalk=false;
        public bool dShowOrderTalk=false;
        public bool dShowAdvenTalk = false;
        public bool changingGirls = false;//加载界面

        /// <summary>
        /// 饰品千重奖励
        /// </summary>
        public DNetCallresult dCallresult = null;
        /// <summary>
        /// 占卜
        /// </summary>
        public DNetDivine dDivine = null;
        /// <summary>
        /// 学生会议
        /// </summary>
        public DNetSchoolPolicy dSchoolPolicy = null;
        public DNetSchoolMagic dSchoolMagic = null;
        public DNetSchoolAction dSchoolAction = null;
        /// <summary>
        /// 征税
        /// </summary>
        public DNetRewards dRewards = null;
        public DNetTax dTax = null;
        /// <summary>
        /// 海报
        /// </summary>
        public DNetPoster dPoster = null;
        /// <summary>
        /// 战场
        /// </summary>
        public DNetAtkListOld dAtkList = null;
        public DNetAtkListNew dAtkListNew = null;
        public DNetAtkinfo dAtkInfo = null;
        public DNetAtkResult dAtkResult = null;
        public DNetAtkCard dAtkCard = null;
        public DNetAtkTask dAtkTask = null;
        /// <summary>
        /// 钻石商铺
        /// </summary>
        public DNetItemShopList dIshop = null;
        
        /// <summary>
        /// 怪物
        /// </summary>
        public DNetMonster dMonster = null;
        public DNetBlackList dBlackList = null;
        public DNetBattleList dBattleList = null;

        /// <summary>
        /// Starts null, like the other result strings below.
        /// </summary>
        public string AtkResult;
        public string dToyEggrs;
        public string dBlendrs;
        public string dGiftrs;
        public string dNewItemrs;
        public MVersion dVersion = null;
        //新手引导动作
        public string dHeroName;
        public string eguide;
        public string mguide;
        public int fguide;
        /// <summary>
        /// 排行榜
        /// </summary>
        public DNetRank dRanking = null;
        public string evtnpc;
        public string npcPricers;
        public string needrs;
        public string friBoxrs;
        public string randnpc;
        public string enemynpc;
        /// <summary>
        /// Starts null rather than as an empty list; check for null before iterating.
        /// </summary>
        public List<RDReceive.Ts> itemReceive;

        /// <summary>
        /// Private, so the only way to get an instance is through inst.
        /// </summary>
        private Dt()
        {
            // Seven product ids, in ascending order of their numeric suffix.
            this.PRODUCTINFO.Add("gakuen.ios.coin.1");
            this.PRODUCTINFO.Add("gakuen.ios.coin.6");
            this.PRODUCTINFO.Add("gakuen.ios.coin.30");
            this.PRODUCTINFO.Add("gakuen.ios.coin.98");
            this.PRODUCTINFO.Add("gakuen.ios.coin.198");
            this.PRODUCTINFO.Add("gakuen.ios.coin.328");
            this.PRODUCTINFO.Add("gakuen.ios.coin.648");
        }

        private static Dt mInstance = null;

        /// <summary>
        /// Created on first read, with no locking. Assigning null through the setter makes the next
        /// read build a fresh instance, which resets every field to its default.
        /// </summary>
        public static Dt inst
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new Dt();
                }
                return mInstance;
            }
            set
            {
                Dt.mInstance = value;
            }
        }

        /// <summary>
        /// Only forces creation; calling it again returns the same object.
        /// </summary>
        public static Dt Init()
        {
            return inst;
        }

        /// <summary>
        /// 魔法少女属性, 值与配置表的 nature 和队长技能的 leadera ("1"-"5") 相同
        /// </summary>
        public enum eMagicGirlType
        {
            Rh = 1,
            Bh = 2,
            Yh = 3,
            Oh = 4,
            Dh = 5
        }
    }
}

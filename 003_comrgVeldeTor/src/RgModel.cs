/*
 * Plain data holders for network payloads. DNetFUserData carries the state of the user being acted
 * on, with every value as a string. DNetVersion is a payload whose values RDVersion.CombineNet
 * copies field by field into an RD object. Test and TestList hold an array of address pairs.
 * RgModel gathers shared parameters next to one optional field per feature section. Only RDVersion
 * has logic; everything else is public fields with no checks, so unset references stay null and
 * unset ints stay 0.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// Every field is a string, including flags and counts such as fdogis or fcraternum. Code
    /// reading them must parse values like "1" or "0" itself and handle null when a field was never
    /// assigned.
    /// </summary>
    public class DNetFUserData : DNet
    {
        public string fuid        ;//被操作人uid
        public string funame      ;//被操作人昵称
        public string fuimgurl    ;//被操作人头像 
        public string fvip        ;//被操作人VIP 0:没vip   1:是vip   10000:赠送VIP   在APPOBD中该字段只用于在脱口秀页面中使用
        public string fmoney      ;//奶粉    基础币
        public string fgold       ;//X币 	VIP特权币	
        public string fhname      ;//医院名字
        public string fprestige   ;//医院声誉
        public string fglory      ;//医院荣誉
        public string fuadd       ;//地址   在STAGE3开放地图功能 会用到
        public string fmid        ;//群组ID
        public string fmcd        ;//群组
        public string fmis        ;//（用于判断该用户是否是本人） 解锁地图状态= -1锁定 0 不足  1解锁
        public string fbuid       ;//建筑升级ID
        public string fpwid       ;//施工升级ID
        public string ffloorid    ;//地板升级ID
        public string fwallid     ;//墙纸升级编辑
        public string fbackid     ;//背景升级ID
        public string fhdisposelv ;//处置室等级
        public string fhsickroomlv;//病房等级
        public string fhmedicinelv;//药房等级
        public string fhoperationlv;//手术室等级
        public string fqueuenum   ;//排队室人数
        public string ffa1        ;// "邀请我的 FUID"
        public string ffan1       ;//邀请我的 昵称
        public string ffalv1      ;//邀请我的 医院等级
        /// <summary>
        /// Second trio with the same naming pattern as ffa1, ffan1 and ffalv1.
        /// </summary>
        public string ffa2        ;
        public string ffan2       ;
        public string ffalv2      ;
        public string fprevfuid   ;//上一个FUID
        public string fnextfuid   ;//下一个FUID
        public string fgarbagenum ;//垃圾总数
        public string fgarbagebinis;//已更新垃圾页码
        public string fgarbagebincol;//本页所有垃圾
        public string fdogis      ;//狗  1:有 0:走了
        public string fbeggaris   ;//讨饭的 1:有  0:走了
        public string fcaris      ;//车 1:有 0:没有
        public string fcamerais   ;//有监控 1:有  
        public string fbombis     ;//炸弹  1:有炸弹没拆除 0:没有炸弹或者已拆除
        public string fcraternum  ;//狗洞总数
        public string fadis       ;//牛皮癣列表页码
        public string fadcol      ;//牛皮癣列表总页数
        public string fg201       ;//守护
        public string fg202       ;//坚强
        public string fg3004      ;//网红脸
        public string fg3005      ;//网红身体
        public string fprinfo     ;//控diao值信息
        public string fprrate     ;//控diao值倍率 外挂开关
        public string fhwicons    ;//摄像头 清洁机器人
        public string freversal   ;//可反手数量
        public string freversalis ;//反手状态 0：可反手  1：正在反手
        public string fmtext      ;//狗显示duo句对话
        public string fstan       ;//警察状态
        public string fsta1       ;//第一个渣男对话
        public string fsta2       ;//渣男对话二
        public string fsta3       ;//渣男对话三
        public string fsta4       ;//渣男对话四
        public string fsta5       ;//渣男对话五
        public string fsta6       ;//渣男对话六
        public string ffbis       ;//渣男点赞状态
        public string ftbis       ;//渣男吐槽状态
        public string fubis       ;//渣男抢食状态
        public string fad         ;//牛皮癣内容
        public string fadyt       ;//直接打开连接的url
        public string fasis       ;
        public string fastext     ;
        public string fasadd      ;
        public string feis        ;//vivo活动状态
        public string fsay        ;
        public string fastime     ;
        public string fsdis       ;//商铺左下角提示状态
    }
	
	
    /// <summary>
    /// RD subclass that mirrors DNetVersion; its only behavior is copying that payload in through
    /// CombineNet.
    /// </summary>
    public class RDVersion : RD
    {
        public string b;
        public string v;
        public string s;
        public string i;
        public string u;
        public string d;
        public string rguid;
        public string rgusk;
        public List<PList> list1;
        public List<PList2> list2;
        /// <summary>
        /// A null argument returns early and leaves every field as it was. Any other argument is
        /// cast straight to DNetVersion, so passing a different DNet subtype throws
        /// InvalidCastException rather than being skipped. Scalars are copied by matching name,
        /// while ts lands in list1 and vs in list2.
        /// </summary>
        public override void CombineNet(DNet _data)
        {
            if (_data == null) return;
            DNetVersion net = (DNetVersion)_data;
            b = net.b;
            v = net.v;
            s = net.s;
            i = net.i;
            u = net.u;
            d = net.d;
            rguid = net.rguid;
            rgusk = net.rgusk;
            // Only the list references are copied, so list1 and net.ts are the same List object
            // afterwards. Adding to or clearing one is visible through the other, and the same
            // holds for list2 and net.vs.
            list1 = net.ts;
            list2 = net.vs;
        }
        /// <summary>
        /// Element type of both list1 here and DNetVersion.ts, which is why CombineNet can assign
        /// one to the other without any conversion.
        /// </summary>
        public class PList
        {
            public string i;
            public string f;
            public string n;
            public string w;
        }
        /// <summary>
        /// Element type shared by list2 and DNetVersion.vs, for the same direct assignment in
        /// CombineNet.
        /// </summary>
        public class PList2
        {
            public string n;
            public string v;
        }
    }

    /// <summary>
    /// Field names match RDVersion one to one except the two lists, which are named ts and vs here
    /// and mapped to list1 and list2 by CombineNet. Renaming or adding a field on either side means
    /// updating CombineNet too.
    /// </summary>
    public class DNetVersion : DNet
    {

        public string b;
        public string v;
        public string s;
        public string i;
        public string u;
        public string d;
        public string rguid;
        public string rgusk;
        public List<RDVersion.PList> ts;
        public List<RDVersion.PList2> vs;
    }

    /// <summary>
    /// list is a plain array that is null until assigned, and each TestList entry holds its pair of
    /// addresses as strings.
    /// </summary>
    public class Test
    {
        public TestList[] list;
    }
    public class TestList
    {
        public string ser;//短连接ip
        public string cdn;//短连接ip(带端口)
    }

    /// <summary>
    /// Fields from s through list are the shared parameters. The rest are one optional slot per
    /// feature section, each null, or 0 for the int fields, unless filled, so readers must
    /// null-check the section they need.
    /// </summary>
    public class RgModel
    {
        //公共参数
        public string s;
        public string type;
        public string t;
        public string at;
        public string key;
        public string sid;
        public string stat;
        public string rguid;
        public string rgusk;
        public string evtnpc;
        public MVersion version;
        public string sguid;
        public string sgusk;
        public string er;
        /// <summary>
        /// The element type is the Ts class nested in RDNetwork, not a type declared in this file.
        /// </summary>
        public RDNetwork.Ts[] list;



        public DNetCub cub;
        public DNetRank ranking;
        public DNetCsb csb;
        public DNetCbb cbb;
        public DNetBShop bshop;
        public DNetMake make;
        public DNetAwards awards;
        public DNetDial dial;
        public DNetFhome fhome;
        public DNetBresc bresc;
        public DNetBdata bdata;
        public DNetCard card;
        public DNetTask task;
        public DNetMainTip maintip;
        public DNetDepot depot;
        public DNetBag bag;
        public DNetAdvField advfield;
        public DNetAdvMap advmap;
        public DNetAdvFriend advfri;
        public DNetBinfo binfo;
        public DNetSinfo sinfo;
        public DNetMain main;
        /// <summary>
        /// Several section types back two fields: DNetMain for main and actmain, DNetField for
        /// field and actfield, DNetChoose for choose and actchoose, and DNetMaze for maze and
        /// actmaze. The type alone does not tell which slot a value belongs in.
        /// </summary>
        public DNetMain actmain;
        public DNetDraw yibihua;
        public DNetNpcBuy npcbuy;
        public DNetNpcSell npcsell;
        public DNetNpcNeed npcneed;
        public DNetNpcOrder npcorder;
        public DNetBuyRecord buyrecord;
        public DNetNpcFund npcfund;
        public DNetFriendList friendlist;
        public DNetFriendInvite friendinvite;
        public DNetFriendAdd friendadd;
        public DNetToolTip tooltip;
        public DNetMail mail;
        public DNetField field;
        public DNetField actfield;
        public DNetTotalPay totalpay;
        public DNetSign signin;
        public DNetPayFirst payfirst;
        public DNetGetPower getpower;
        public DNetShopoff shopoff;
        public DNetLevelUp levelup;
        public DNetOnlineReward online;
        public DNetCode keyaward;
        public DNetPet pet;
        public DNetDoll doll;
        public DNetMagic magic;
        public DNetHelp help;
        public DNetItemShopList ishop;
        public DNetDorm dorm;
        public DNetDormGift dormgift;
        public DNetDormClothes dormclothes;
        public DNetDormBlend dormblend;
        public DNetDormAdorn dormadorn;
        public DNetDormBuild dormbuild;
        public DNetCall call;
        public DNetCallresult callresult;
        public DNetSchoolPolicy mainpolicy;
        public DNetRewards rewards;
        public DNetSchoolMagic mainmagic;
        public DNetSchoolAction mainact;
        public DNetTax tax;
        public DNetChoose choose;
        public DNetConvert convert;
        public DNetChoose actchoose;
        public DNetMaze maze;
        public DNetMgPet mgpet;
        public DNetMgCoffee mgcoffee;
        public DNetMaze actmaze;
        public DNetAtkListOld atklist;
        public DNetAtkinfo atkinfo;
        public DNetAtkListNew atklistNew;
        public DNetAtkResult atkresult;
        public DNetAtkCard atkcard;
        public DNetOrder order;
        public DNetExChange exchange;
        public DNetCMoney cmoney;
        public DNetShipping shipping;
        public DNetStall utekiya;
        public DNetPoster poster;
        public DNetFriStall ftekiya;
        public DNetFShipping fshipping;
        public DNetAtkTask atktask;
        public DNetReceive receive;
        public DNetDivine divine;
        public DNetMonster monster;
        public DNetBlackList blacklist;
        public DNetBattleList battlelist;
        /// <summary>
        /// l, pl, we and fguide are the only int fields here. Because an int can't be null, an
        /// unset value reads as 0 and can't be told apart from a real 0.
        /// </summary>
        public int l;
        public int pl;
        public DNetGacha gacha;
        public string rs;
        public int we;
        public string mguide;
        public int fguide;
        /// <summary>
        /// Both npc fields are single strings, so randnpc's three npcs share one value, and this
        /// class imposes no format on it.
        /// </summary>
        public string randnpc    ;//随机变换的三个npc
        public string enemynpc   ;//半对象交过手的npc
        

    }
}

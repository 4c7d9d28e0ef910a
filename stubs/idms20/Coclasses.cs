// The stand-in engine's coclasses: one class for each coclass of the interop (idms20), under the same
// name, so that the coclass interfaces' [CoClass] attributes resolve when idms20 is built with
// IDMS20_ENGINE. The engine's files in this folder declare the other part of each class they
// implement, with its interfaces and members.
namespace idms20
{
    public partial class CAuthenticationManagerClass
    {
    }

    public partial class CAuthorizationManagerClass
    {
    }

    public partial class CBitMaskOptionsClass
    {
    }

    public partial class CCacheItemsClass
    {
    }

    public partial class CCalendarManagerClass
    {
    }

    public partial class CClientCacheManagerClass
    {
    }

    public partial class CCommentClass
    {
    }

    public partial class CCommentManagerClass
    {
    }

    public partial class CCommentsClass
    {
    }

    public partial class CConditionExpressionsClass
    {
    }

    public partial class CConnectedUsersClass
    {
    }

    public partial class CConnectionManagerClass
    {
    }

    public partial class CDBClass
    {
    }

    public partial class CDBConnectorClass
    {
    }

    public partial class COrderExpressionClass
    {
    }

    public partial class ConditionClass
    {
    }

    public partial class ConditionExpressionClass
    {
    }

    public partial class IdmsFileStreamClass
    {
    }
}

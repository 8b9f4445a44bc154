/*
 * WCF contract for goods-and-services records, the goods within them, and the catalogue of goods
 * items kept per organization. Records are keyed by a long service ID and are created for a
 * client. Goods and goods items each have get, insert and update operations, but only goods can be
 * removed. Express and diversion goods are inserted from a whole GoodsAndServices record plus an
 * isDefined flag.
 */
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IGoodsAndServices_Service
    {
        [OperationContract]
        GoodsAndServices Get(long serviceID, Authentication authentication);

        /// <summary>
        /// OrgFilter defaults to false for callers that omit it.
        /// </summary>
        [OperationContract]
        List<GoodsAndServices> GetList(Authentication authentication, GoodsAndServiceFilter filters, bool OrgFilter = false);

        [OperationContract]
        WCFValidationResult Insert(int clientID, GoodsAndServices wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(GoodsAndServices wcf, Authentication authentication);

        [OperationContract]
        Good GetGood(int goodID, Authentication authentication);

        [OperationContract]
        List<Good> GetListGood(int serviceID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertGood(Good wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateGood(Good wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveGood(int goodID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertGoodsItems(GoodsItems wcf, Authentication authentication);

        /// <summary>
        /// Takes the same GoodsItems type as InsertGoodsItems, written here with its full
        /// namespace.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdateGoodsItems(HIFIS.CONTRACTS.WCFContracts.DataContracts.GoodsItems wcf, Authentication authentication);

        [OperationContract]
        List<GoodsItems> GetListGoodsItems(int organizationID, Authentication authentication);

        [OperationContract]
        GoodsItems GetGoodsItem(int goodsItemID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertExpressGood(GoodsAndServices wcf, bool isDefined, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertDiversionGood(GoodsAndServices wcf,bool isDefined, Authentication authentication);

        /// <summary>
        /// Returns an organization's goods items as ListItem entries, alongside GetListGoodsItems,
        /// which returns the full GoodsItems records.
        /// </summary>
        [OperationContract]
        List<ListItem> GetGoodsItemsListItem(int organizationID, Authentication authentication);


    }
}

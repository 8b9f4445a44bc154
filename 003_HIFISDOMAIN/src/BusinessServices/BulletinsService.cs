/*
 * Serves bulletins by forwarding each operation, with the caller's Authentication, to one
 * BulletinsBusinessRules object created in the constructor. Reads return bulletin data, while
 * acknowledge, insert, update, remove and close return the rules layer's WCFValidationResult.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;


namespace HIFIS.DOMAIN.BusinessServices {
    public class BulletinsService : BaseService, IBulletinsService {

        BulletinsBusinessRules bulletinBR;
        public BulletinsService() {
            bulletinBR = new BulletinsBusinessRules(this.UnitOfWork);
        }

        public Bulletin Get(int bulletinID, Authentication authentication) {
            return bulletinBR.Get(bulletinID, authentication);
        }

        public List<BulletinMeta> GetList(Authentication authentication, BulletinFilter filters) {
            return bulletinBR.GetList(authentication, filters);
        }

        /// <summary>
        /// Unlike GetList, which returns BulletinMeta items, this returns a BulletinList produced
        /// by the rules layer's GetUserList.
        /// </summary>
        public BulletinList GetUserList(Authentication authentication, BulletinFilter filters) {           
            return bulletinBR.GetUserList(authentication, filters);
        }

        public WCFValidationResult Acknowledge(int bulletinID, Authentication authentication) {
            return bulletinBR.Acknowledge(bulletinID, authentication);
        }

        public WCFValidationResult Insert(Bulletin pWCF, Authentication authentication) {
            return bulletinBR.Insert(pWCF, authentication);
        }

        /// <summary>
        /// The parameter named bulletinID holds a whole Bulletin, which is passed unchanged to the
        /// rules layer's Update.
        /// </summary>
        public WCFValidationResult Update(Bulletin bulletinID, Authentication authentication) {
            return bulletinBR.Update(bulletinID, authentication);
        }

        /// <summary>
        /// Remove maps to DeleteBulletin, which is a different name on the rules side.
        /// </summary>
        public WCFValidationResult Remove(int bulletinID, Authentication authentication) {
            return bulletinBR.DeleteBulletin(bulletinID, authentication);
        }
        public WCFValidationResult Close(int bulletinID, Authentication authentication) {
            return bulletinBR.Close(bulletinID, authentication);
        }

    }
}

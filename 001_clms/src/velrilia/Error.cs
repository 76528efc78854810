/*
 * Defines the numeric error codes, grouped into blocks by number: general codes from 0 to 4,
 * session and login codes around 100, parameter codes at 200, resource codes at 300, access codes
 * at 400, database codes at 500, and game, mail, tourney, product, transaction and ad codes in the
 * thousands. Every member has an explicit value, so inserting or reordering members leaves
 * existing numbers unchanged. Gaps between blocks leave room for new codes in the same group.
 */
namespace velrilia
{
    public enum Error
    {
        /// <summary>
        /// SUCCESS is zero, so default(Error) and any unset field of this type read as success.
        /// </summary>
        SUCCESS = 0,
        ERR_GENERAL = 1,
        ERR_NOT_IMPLEMENTED = 2,
        ERR_SESSION_SERVER = 3,
        ERR_HAS_PENDING_REQUEST = 4,
        /// <summary>
        /// ERR_PARSING_ERROR takes 99, just below the 100 block, and does not continue the run from
        /// 0 to 4.
        /// </summary>
        ERR_PARSING_ERROR = 99,
        ERR_ALREADY_LOGGED_IN = 100,
        ERR_WRONG_VERSION = 101,
        ERR_FORCE_DISCONNECT_INACTIVE_ACCOUNT = 102,
        ERR_SESSION_NOT_FOUND = 103,
        ERR_WRONG_PASSWORD = 104,
        ERR_WRONG_ACCESS_TOKEN = 105,
        ERR_ACCOUNT_NOT_AVAILABLE = 106,
        ERR_ACCESS_DENIED_WRONG_EXTERNAL_LOGIN_TYPE = 150,
        ERR_ACCESS_DENIED_HAS_GOOGLE_ID = 151,
        ERR_ACCESS_DENIED_HAS_FB_ID = 152,
        ERR_WRONG_PARAMETER_ACCT_NAME = 200,
        /// <summary>
        /// The numbered codes 201 to 205 name no parameter by themselves, and 299 closes the 200
        /// block as its general case.
        /// </summary>
        ERR_WRONG_PARAMETER_1 = 201,
        ERR_WRONG_PARAMETER_2 = 202,
        ERR_WRONG_PARAMETER_3 = 203,
        ERR_WRONG_PARAMETER_4 = 204,
        ERR_WRONG_PARAMETER_5 = 205,
        ERR_WRONG_PARAMETER_COST = 206,
        ERR_WRONG_PARAMETER = 299,
        ERR_RESOURCE_NOT_FOUND = 300,
        ERR_RESOURCE_NOT_FOUND_SOURCE = 301,
        ERR_RESOURCE_NOT_FOUND_TARGET = 302,
        ERR_RESOURCE_NOT_AVAILABLE = 303,
        ERR_ACCESS_DENIED = 400,
        ERR_ACCESS_DENIED_PROTECTED = 401,
        ERR_ACCESS_DENIED_SOURCE = 402,
        ERR_ACCESS_DENIED_TARGET = 403,
        ERR_DB_SERVER = 500,
        ERR_DB_SERVER_SQLEXCEPTION = 501,
        ERR_DB_SERVER_SQLWARNING = 502,
        ERR_ACCOUNT_NOT_FOUND = 601,
        ERR_CHARACTER_NOT_FOUND = 602,
        /// <summary>
        /// 1100 is the general shortage code, and 1101 to 1110 are narrower cases in the same
        /// block. The box shortage is the exception, at 4003.
        /// </summary>
        ERR_INSURFFICIENT_RESOURCE = 1100,
        ERR_INSURFFICIENT_GAME_MONEY = 1101,
        ERR_INSURFFICIENT_GAME_CASH = 1102,
        ERR_INSURFFICIENT_HONOR_POINT = 1103,
        ERR_INSURFFICIENT_AP = 1104,
        ERR_INSURFFICIENT_ITEM_MATERIAL = 1105,
        ERR_INSURFFICIENT_INVENTORY = 1106,
        ERR_INSURFFICIENT_ACCOUNT_LEVEL = 1107,
        ERR_INSURFFICIENT_CHARACTER_LEVEL = 1108,
        ERR_INSURFFICIENT_SHOP_TICKET = 1109,
        ERR_INSURFFICIENT_SHOP_STOCK = 1110,
        ERR_OPERATION_NOT_READY = 1200,
        ERR_ALREADY_RESOLVED = 1201,
        ERR_ACCOUNT_EVENT_RAISED = 1300,
        ERR_ACCOUNT_EVENT_NOT_FOUND = 1301,
        ERR_CURRENT_CHAR_NOT_FOUND = 2001,
        ERR_FAILED_TO_FIND_OPPONENT = 2002,
        ERR_OPPONENT_NOT_FOUND = 2003,
        ERR_EUIPPED_EXPIRED_ITEM = 2004,
        ERR_MATCH_NOT_FOUND = 2101,
        ERR_MATCH_REVENGE_NOT_AVAILABLE = 2102,
        /// <summary>
        /// The room codes start at 3001 and the box codes at 4001, so each block begins at its
        /// first specific case and has no general code.
        /// </summary>
        ERR_ROOM_ALEADY_ON_GOING = 3001,
        ERR_ROOM_NO_SEAT = 3002,
        ERR_ROOM_IS_FULL = 3003,
        ERR_FAILED_TO_UNLOCK = 4001,
        ERR_FAILED_TO_OPEN_BOX = 4002,
        ERR_INSURFFICIENT_BOX_INVENTORY = 4003,
        ERR_BOX_NOT_FOUND = 4004,
        ERR_MAIL_NOT_FOUND = 4501,
        ERR_MAIL_ALREADY_RESOLVED = 4502,
        ERR_MAIL_EXPIRED = 4503,
        ERR_MAIL_WRONG_REWARD = 4504,
        ERR_TOURNEY_ALREADY_ON_GOING = 5001,
        ERR_TOURNEY_COMPLETED = 5002,
        ERR_TOURNEY_ON_GOING = 5003,
        ERR_PRODUCT_BOX_IS_FULL = 6001,
        ERR_BOX_CROWN_NOT_READY = 6002,
        /// <summary>
        /// 7000 is the general transaction code and 7001 to 7006 are narrower cases. Billing server
        /// errors start their own run at 7100, and the next listed code after it is 7109.
        /// </summary>
        ERR_TRANSACTION = 7000,
        ERR_TRANSACTION_NOT_FOUND = 7001,
        ERR_TRANSACTION_ALREADY_RESOLVED = 7002,
        ERR_TRANSACTION_INVALID = 7003,
        ERR_TRANSACTION_WRONG_PRODUCT_INDEX = 7004,
        ERR_TRANSACTION_NOT_CONSUMED = 7005,
        ERR_TRANSACTION_CANCELED = 7006,
        ERR_BILLING_SERVER_ERROR = 7100,
        ERR_BILLING_SERVER_BILL_LOG_NOT_FOUND = 7109,
        ERR_PRODUCT_NOT_FOUND = 7501,
        ERR_PRODUCT_NOT_AVAILABLE = 7502,
        ERR_PRODUCT_FOR_ONLY_CASH = 7503,
        ERR_PRODUCT_NOT_LIMIT = 7504,
        ERR_PRODUCT_LIMITED = 7505,
        ERR_PRODUCT_EXCESSED_LIMIT = 7506,
        ERR_PRODUCT_OUT_OF_DATE = 7507,
        ERR_PRODUCT_OUT_OF_DATE_LIMIT = 7508,
        ERR_EVOLVE_FAIL = 8001,
        ERR_AD_NOT_FOUND = 8101,
        ERR_AD_NOT_READY_LIMIT = 8102,
        ERR_AD_NOT_READY_TIME = 8103,
    }
}

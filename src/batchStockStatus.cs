/*
 * Five batch and stock cases valued 1 to 5; two of them are marked Nothing in their comments.
 */
namespace School
{
        enum batchStockStatus
        {
            notExistsDFbatch = 1, //DA
            newBatchStockInDFbatch, //DSA
            newBatchNoStockInDFbatch, // Nothing
            oldBatchStockInBatch, //SA
            dFBatchExistsDFbatch // Nothing
        }
}

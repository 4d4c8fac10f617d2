/*
 * Message delivery states with implicit values, from Pending at 0 through New at 10.
 */
namespace LorviRel;

public enum DeliveryStatusType
{
    Pending,
    Sent,
    Delivered,
    Read,
    Failed,
    DownloadFailed,
    UploadFailed,
    UploadBackgroundDone,
    Received,
    Sending,
    New,
}

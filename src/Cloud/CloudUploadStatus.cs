namespace LanroVel.Cloud
{
    /// <summary>
    /// Cloud upload state of a stored recording (store.cloud_upload_status).
    /// </summary>
    public enum CloudUploadStatus
    {
        NotUploaded = 0,
        UploadSuccess = 2
    }
}

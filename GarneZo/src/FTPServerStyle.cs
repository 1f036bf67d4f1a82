using System;

namespace GarneZo {
    /// <summary>
    /// How a server answers a listing: names only (NLST) or Unix "ls -l" lines.
    /// </summary>
    [Serializable]
    public enum FTPServerStyle {
        NLST,
        Unix_ls
    }
}

/*
 * Holds each bitmap the user interface uses as a public static field, read from Resources once,
 * when Images is first used. Several fields read the same resource; for example,
 * FolderSyncCompleted and ContinueSync both use tick. Icons reads some of these fields to build
 * its icons.
 */
using System.Drawing;
using Melridor.Chilibase.ResourcesN.Properties;

namespace Melridor.Chilibase.ResourcesN
{
  /// <summary>
  /// The fields are not readonly, so other code may replace them, but Icons only sees the values
  /// present when it was initialized.
  /// </summary>
  public class Images
  {
    public static Image Person = Resources.person_ic;
    public static Image PersonWithContact = Resources.ic_person_w_contact;
    public static Image Me = Resources.me_ic;
    public static Image Spam = Resources._02_icon_spam_person_04;
    public static Image ConcretIdentifierPattern = Resources.hidden_ic;
    public static Image AliasIdentifierPattern = Resources.hidden_ic;
    public static Image AddressIdentifierPattern = Resources.email_ic_01;
    public static Image Identifier = Resources.no_gray;
    public static Image IdentifierOnBlackList = Resources.delete;
    public static Image AutoRank = Resources.auto_ic_01;
    public static Image StartRanking = Resources.s_s_ic_start;
    public static Image StopRanking = Resources.s_s_ic_stop;
    public static Image GoForward = Resources.v_z_ic_01_2;
    public static Image GoBackward = Resources.v_z_ic_01_1;
    public static Image StopSync = Resources.ic_synch__transparent_;
    public static Image ContinueSync = Resources.tick;
    public static Image ShowSyncDetails = Resources.ic_synch;
    public static Image CreateSearchFolder = Resources.ic_forward_03;
    public static Image FolderInSync = Resources.ic_synch_stand;
    public static Image FolderInSyncWithErrors = Resources.ic_remove;
    public static Image FolderSyncCompleted = Resources.tick;
    public static Image FolderSyncCompletedWithErrors = Resources.ic_remove;
    public static Image SyncException = Resources.ic_remove;
    /// <summary>
    /// ToBitmap converts the icon resource into a bitmap so it can be stored as an Image like the
    /// other fields.
    /// </summary>
    public static Image DialogIcon = Resources.CB_32x32.ToBitmap();
    public static Image LoadingFailed = Resources.warning_anzeige_04s;
    public static Image Loading = Resources._00_wait_anzeige02s;
    public static Image Saving = Resources._00_wait_anzeige02s;
    public static Image PreSyncing = Resources._00_wait_anzeige02s;
    /// <summary>
    /// Static fields initialize in textual order, so Logo receives the same object as DialogIcon
    /// only because DialogIcon is declared above it. If this line moved above DialogIcon, Logo
    /// would be null.
    /// </summary>
    public static Image Logo = DialogIcon;
    public static Image ApplicationBarBackground2003 = Resources.cb_header2;
    public static Image ApplicationBarBackground2007 = Resources.cb_header2;
    public static Image Cut = Resources.ic_cut;
    public static Image Paste = Resources.ic_paste;
    public static Image MailTo = Resources.ic_mail_to;
    public static Image Remove = Resources.ic_remove;
    public static Image AddPerson = Resources.ic_person_;
    public static Image AddPattern = Resources.ic_e_mail_;
    public static Image ShowContact = Resources.ic_contact;
    public static Image AddContact = Resources.ic_contact_;
    public static Image AddContactLink = Resources.ic_contact_;
    public static Image RemoveContactLink = Resources.ic_contact___02;
  }
}

using System;
using System.Data;
using System.Globalization;
using System.Text;
using Yenta.Data;
using YentaData;

namespace YentaData.Types
{
    public abstract class RegisterEventFrame
    {
        private DateTime timestamp;

        /// <summary>
        /// Seconds of recorded data past the trigger's start time that must be extracted before a
        /// reader opens the data.
        /// </summary>
        public const int FrameFinalization = 10;

        public DateTime TimeStamp { get { return timestamp; } protected set { timestamp = value; } }

        public long LongTimeStamp
        {
            get
            {
                // The 17-digit yyyyMMddHHmmssfff form fits in a long and orders numerically the
                // same as the DateTime does.
                return long.Parse(this.TimeStamp.ToString("yyyyMMddHHmmssfff"));
            }
        }

        /// <summary>
        /// Methode permettant de pourvoir les données de la base dans chacun de ses sous-éléments.
        /// </summary>
        /// <param name="row">Ligne de la base de données (point d'entrée)</param>
        public abstract void SetData(DataRow row);

        /// <summary>
        /// Methode statique permettant de récupérer le timestamp d'un datarow
        /// retourne une valeur nulle par défaut
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static DateTime GetTimeStamp(DataRow row)
        {
            // Only column 0 of the row is read. A header cell starting with "TimeStamp" gives
            // DateTime.MinValue.
            return RegisterEventFrame.GetTimeStamp(row[0].ToString());
        }

        /// <summary>
        /// Méthode permettant de calculer le timestamp d'un frame contenue dans un tableau de bits
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static DateTime GetTimeStamp(byte[] buffer)
        {
            string strtimestamp = null;
            DateTime timestamp = DateTime.MinValue;

            //lecture du buffer
            for (int i = 0; i < buffer.Length - Constantes.LENGTH_TIMESTAMP; i += 1)
            {
                //early check
                if (buffer[i] == YentaDecompressionEventArgs.COMMENT)
                {
                    // Separator characters are trimmed only at the ends, so the text must already
                    // be in yyyyMMddHHmmssfff form inside.
                    strtimestamp = System.Text.Encoding.UTF8.GetString(buffer, i + 1, Constantes.LENGTH_TIMESTAMP)
                            .Trim(new char[] { (char)Constantes.CODE_TIRET, (char)YentaDecompressionEventArgs.COMMENT, (char)Constantes.CODE_DOUBLE_DOT, (char)Constantes.CODE_LETTER_T });
                    // A cell that is not a time stamp (a header or value cell) is passed over for
                    // the next one.
                    if (DateTime.TryParseExact(strtimestamp, "yyyyMMddHHmmssfff", CultureInfo.InvariantCulture, DateTimeStyles.None, out timestamp))
                        break;
                }
            }

            // If no COMMENT byte is found, DateTime.MinValue is returned, which frames treat as
            // blank.
            return timestamp;
        }

        /// <summary>
        /// Méthode permettant de calculer le timestamp d'un fram contenu dans une châine de caractère
        /// </summary>
        /// <param name="timestamp"></param>
        /// <returns></returns>
        public static DateTime GetTimeStamp(string timestamp)
        {
            //vérification de la chaine
            return timestamp.StartsWith("TimeStamp") ? DateTime.MinValue : DateTime.ParseExact(timestamp, "yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
        }
    }
}

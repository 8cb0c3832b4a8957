using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using MELVATIA.Seguridad.ManejadorDependencias;
using System.Net;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad
{
    /// <summary>
    /// Clase que realiza la validacion CRL
    /// </summary>
    public class MelvatiaLnCRL
    {
        #region Constantes 
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        private const string CERT_CRL_EXTENSION = "2.5.29.31";
        /// <summary>
        /// Constantes de la URL de certificados de reovacion
        /// </summary>
        private const string CRL_CRL_EXTENSION = "2.5.29.46";
        /// <summary>
        /// Constantes de certificados 
        /// </summary>
        public const int CERT_QUERY_OBJECT_FILE = 1;
        /// <summary>
        /// Constantes de certificados 
        /// </summary>
        public const int CERT_QUERY_OBJECT_BLOB = 2;
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int CERT_QUERY_CONTENT_CRL = 3;
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int CERT_QUERY_CONTENT_FLAG_CRL = 1 << (int)CERT_QUERY_CONTENT_CRL;
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int CERT_QUERY_FORMAT_BINARY = 1;
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int  CERT_QUERY_FORMAT_BASE64_ENCODED = 2;
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int   CERT_QUERY_FORMAT_ASN_ASCII_HEX_ENCODED = 3;
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int CERT_QUERY_FORMAT_FLAG_BINARY = 1 << CERT_QUERY_FORMAT_BINARY;
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int CERT_QUERY_FORMAT_FLAG_BASE64_ENCODED = 1 << CERT_QUERY_FORMAT_BASE64_ENCODED;
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int  CERT_QUERY_FORMAT_FLAG_ASN_ASCII_HEX_ENCODED = (1<< CERT_QUERY_FORMAT_ASN_ASCII_HEX_ENCODED); 
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int  CERT_QUERY_FORMAT_FLAG_ALL =(                       CERT_QUERY_FORMAT_FLAG_BINARY | CERT_QUERY_FORMAT_FLAG_BASE64_ENCODED | CERT_QUERY_FORMAT_FLAG_ASN_ASCII_HEX_ENCODED );
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int  X509_ASN_ENCODING = 0x00000001;
        /// <summary>
        /// Constantes de certificados
        /// </summary>
        public const int   PKCS_7_ASN_ENCODING = 0x00010000;
        /// <summary>
        /// /Constantes de certificados
        /// </summary>
        public const int   X509_NAME = 7;
        /// <summary>
        /// /Constantes de certificados
        /// </summary>
        public const int   CERT_SIMPLE_NAME_STR = 1;
        /// <summary>
        /// Contante de certificaados
        /// </summary>
        public const int   CERT_OID_NAME_STR = 2;
        /// <summary>
        /// Constatente de certificados
        /// </summary>
        public const int   CERT_X500_NAME_STR = 3;
        /// <summary>
        /// /Constantes de certificados
        /// </summary>
        public const string   szOID_CRL_REASON_CODE = "2.5.29.21";
        #endregion
        #region Variables privadas
        /// <summary>
        /// Variable que contiene la instancia de manejador de  mensaje
        /// </summary>
        private readonly IMensaje mensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
        #endregion

        #region Imports Dlls

        /// <summary>
        /// Método que obtiene el qctc que verifica el objecto
        /// </summary>
        /// <param name="dwObjectType">Objeto</param>
        /// <param name="pvObject">Representa el objecto</param>
        /// <param name="dwExpectedContentTypeFlags">Esperando el contenido de tipo</param>
        /// <param name="dwExpectedFormatTypeFlags">P</param>
        /// <param name="dwFlags">Son aliados a la lista</param>
        /// <param name="pdwMsgAndCertEncodingType">P</param>
        /// <param name="pdwContentType">Publica el contenido</param>
        /// <param name="pdwFormatType">Posee el forma de Tipo</param>
        /// <param name="phCertStore">Esta almacenando el certificado</param>
        /// <param name="phMsg">Informacion</param>
        /// <param name="ppvContext">Informacion de contexto</param>
        /// <returns>Retorna si se al obtener el contexto</returns>
        [DllImport("CRYPT32.DLL", SetLastError = true, CharSet = CharSet.Auto,
        CallingConvention = CallingConvention.StdCall)]
        public static extern bool CryptQueryObject(
            int dwObjectType,
            IntPtr pvObject,
            int dwExpectedContentTypeFlags,
            int dwExpectedFormatTypeFlags,
            int dwFlags,
            IntPtr pdwMsgAndCertEncodingType,
            IntPtr pdwContentType,
            IntPtr pdwFormatType,
            ref IntPtr phCertStore,
            IntPtr phMsg,
            ref IntPtr ppvContext);

        /// <summary>
        /// Método que libera el contexto de el CRYPT32.DLL
        /// </summary>
        /// <param name="pCrlContext">Representa el contexto </param>
        /// <returns>true: si logra liberar el contexto,false: no lo logra</returns>
        [DllImport("CRYPT32.DLL", SetLastError = true,
        CallingConvention = CallingConvention.StdCall)]
        public static extern bool CertFreeCRLContext(IntPtr pCrlContext);

        /// <summary>
        /// Método que cierra el almacén de certificados que devuelve CryptQueryObject
        /// </summary>
        /// <param name="hCertStore">Almacén de certificados</param>
        /// <param name="dwFlags">Opciones de cierre</param>
        /// <returns>true: si logra cerrar el almacén, false: no lo logra</returns>
        [DllImport("CRYPT32.DLL", SetLastError = true,
        CallingConvention = CallingConvention.StdCall)]
        public static extern bool CertCloseStore(IntPtr hCertStore, int dwFlags);

        /// <summary>
        /// Metodo que obtiene el nombre certificado de a formato string
        /// </summary>
        /// <param name="dwCertEncodingType">oid certificado codificado e informacion</param>
        /// <param name="pName">Nombre</param>
        /// <param name="dwStrType">Str de el tipo</param>
        /// <param name="psz">Str de el tipo que no es perteneciente</param>
        /// <param name="csz">Str de el tipo que no es perteneciente</param>
        /// <returns>String resultante</returns>
        [DllImport("CRYPT32.DLL", SetLastError = true, CharSet = CharSet.Auto, 
        CallingConvention = CallingConvention.StdCall)]
        public static extern int CertNameToStr(
            int dwCertEncodingType,
            ref CRYPTOAPI_BLOB pName,
            int dwStrType,
            StringBuilder psz,
            int csz);
                
         /// <summary>
         /// Método que encuentra la extension a partir de los objectid.
         /// </summary>
         /// <param name="pszObjId">Recibe el id</param>
         /// <param name="cExtensions">Recibe el certificado</param>
         /// <param name="rgExtensions">Extension CRL</param>
         /// <returns>puntero de la extension</returns>
        [DllImport("CRYPT32.DLL", SetLastError = true, CharSet = CharSet.Auto,
        CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr CertFindExtension([MarshalAs(UnmanagedType.LPStr)] String pszObjId,
                                                      Int32 cExtensions,
                                                      IntPtr rgExtensions);

        /// <summary>
        /// Convierte un tipo de objeto en una forma legible de seguridad
        /// </summary>
        /// <param name="dwCertEncodingType">oid certificado codificado e informacion</param>
        /// <param name="dwFormatType">Formato del tipo </param>
        /// <param name="dwFormatStrType">Formato del str de el tipo</param>
        /// <param name="pFormatStruct">Estructura de el formato</param>
        /// <param name="lpszStructType">Str sin el tipo estructura</param>
        /// <param name="pbEncoded">Codificado</param>
        /// <param name="cbEncoded">Codificado sin el tipo</param>
        /// <param name="pbFormat">Formato</param>
        /// <param name="pcbFormat">Formato sin Tipo</param>
        [DllImport("CRYPT32.DLL", SetLastError = true, CharSet = CharSet.Auto,
        CallingConvention = CallingConvention.StdCall)]
        public static extern bool CryptFormatObject(
            int dwCertEncodingType,
            int dwFormatType,
            int dwFormatStrType,
            IntPtr pFormatStruct,
            [MarshalAs(UnmanagedType.LPStr)] String lpszStructType,
            IntPtr pbEncoded,
            int cbEncoded,
            StringBuilder pbFormat,
            ref int pcbFormat);
        #endregion

        #region Declaracion de estructuras

        /// <summary>
        /// Estructura que contiene la informacion de un contexto del certificado
        /// </summary>
        public struct CERT_CONTEXT
        {
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public uint dwCertEncodingType;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public IntPtr pbCertEncoded;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public uint cbCertEncoded;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public IntPtr pCertInfo;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public IntPtr hCertStore;
        }
        /// <summary>
        /// Estructura que contiene la extension de un certificado
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]

        public struct CERT_EXTENSION
        {
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string pszObjId;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public bool fCritical;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPTOAPI_BLOB Value;
        }

        /// <summary>
        /// Estructura que contiene la información de la cabecera de un certificado
        /// </summary>
        /// <remarks>La información se obtiene a través de CertCreateCertificateContext</remarks>
        public struct CERT_INFO
        {
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public int cExtension;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public int dwVersion;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPTOAPI_BLOB Issuer;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPTOAPI_BLOB IssuerUniqueId;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public FILETIME NotAfter;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public FILETIME NotBefore;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CERT_EXTENSION rgExtension;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPTOAPI_BLOB SerialNumber;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPT_ALGORITHM_IDENTIFIER SignatureAlgorithm;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPTOAPI_BLOB Subject;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CERT_PUBLIC_KEY_INFO SubjectPublicKeyInfo;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPTOAPI_BLOB SubjectUniqueId;
        }

        /// <summary>
        /// Estructura del certificado de Llaves Publicas
        /// </summary>
        public struct CERT_PUBLIC_KEY_INFO
        {
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPT_ALGORITHM_IDENTIFIER Algorithm;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPTOAPI_BLOB PublicKey;
        }

        /// <summary>
        /// Estructura que contiene la información del contexto de una lista de revocación
        /// </summary>
        public struct CRL_CONTEXT
        {
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public int dwCertEncodingType;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public IntPtr pbCrlEncoded;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public int cbCrlEncoded;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public IntPtr pCrlInfo;
            /// <summary>
            ///  Propiedad de la estructura
            /// </summary>
            public IntPtr hCertStore;
        }

        /// <summary>
        /// Estructura que contiene la información de un certificado revocado
        /// </summary>
        /// <remarks>
        ///  https://docs.microsoft.com/es-es/windows/win32/api/wincrypt/ns-wincrypt-crl_entry
        /// </remarks>
        public struct CRL_ENTRY
        {
            /// <summary>
            /// Contiene el número de serie del certificado. El número de serie está en big-endian. 
            /// La configuración de fields.cbData no debe incluir los bytes iniciales de valor cero que precedieron a un valor de hex digit mayor que 7. 
            /// Por ejemplo, un valor de bit 0x8FCB... tiene que ser codificado como 0x008FCB.
            /// </summary>
            public CRYPTOAPI_BLOB SerialNumber;
            /// <summary>
            /// Contiene la fecha en que se revocó el certificado. 
            /// La fecha tiene que estar en Coordinated Universal Time (UTC).
            /// </summary>
            public FILETIME RevocationDate;
            /// <summary>
            ///  Número de extensiones.
            /// </summary>
            public int cExtension;
            /// <summary>
            /// Puntero a una matriz de estructuras de la CERT_EXTENSION (wincrypt.h). Esta estructura no está alineada en DWORD.
            /// </summary>
            public IntPtr rgExtension;
        }

        /// <summary>
        /// Estructura que contiene la información de la cabecera de la lista de revocación
        /// </summary>
        public struct CRL_INFO
        {
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public int dwVersion;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPT_ALGORITHM_IDENTIFIER SignatureAlgorithm;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPTOAPI_BLOB Issuer;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public FILETIME ThisUpdate;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public FILETIME NextUpdate;
            /// <summary>
            /// Contiene la Lista de certificados
            /// </summary>
            public int cCRLEntry;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public IntPtr rgCRLEntry;
            /// <summary>
            /// Propiedad de la estructura
            ///</summary>
            public int cExtension;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public IntPtr rgExtension;
        }

        /// <summary>
        /// Estructura que contiene de la cabecera de un BLOB criptografico
        /// </summary>   
        public struct CRYPTOAPI_BLOB
        {
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public int cbData;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public IntPtr pbData;
        }

        /// <summary>
        /// Estructura que contiene un identificador de algoritmo criptográfico
        /// </summary>
        public struct CRYPT_ALGORITHM_IDENTIFIER
        {
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string pszObjId;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public CRYPTOAPI_BLOB Parameters;
        }

        /// <summary>
        /// Estructura que contiene la información de un identificador de objeto algoritmo de key exchange o de un hash algorithm
        /// </summary>
        public struct CRYPT_OBJID_BLOB
        {
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public uint cbData;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            public byte[] pbData;
        }

        /// <summary>
        /// Valores de disposición al agregar un elemento a un almacén de certificados
        /// </summary>
        /// <remarks>
        /// https://docs.microsoft.com/es-es/windows/win32/api/wincrypt/ne-wincrypt-cert_store_add_disposition
        /// </remarks>
        public enum Disposition : uint
        {

            /// <summary>
            /// Valor de disposición
            /// </summary>

            CERT_STORE_ADD_NEW = 1,
            /// <summary>
            /// Valor de disposición
            /// </summary>
            CERT_STORE_ADD_USE_EXISTING = 2,
            /// <summary>
            /// Valor de disposición
            /// </summary>
            CERT_STORE_ADD_REPLACE_EXISTING = 3,
            /// <summary>
            /// Valor de disposición
            /// </summary>
            CERT_STORE_ADD_ALWAYS = 4,
            /// <summary>
            /// Valor de disposición
            /// </summary>
            CERT_STORE_ADD_REPLACE_EXISTING_INHERIT_PROPERTIES = 5,
            /// <summary>
            /// Valor de disposición
            /// </summary>
            CERT_STORE_ADD_NEWER = 6,
            /// <summary>
            /// Valor de disposición
            /// </summary>
            CERT_STORE_ADD_NEWER_INHERIT_PROPERTIES = 7
        }

        /// <summary>
        /// Estructura que contiene la hora en formato de 100 nanosegundos desde el 1ero. de enero de 1601
        /// </summary>
        public struct FILETIME
        {
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public int dwLowDateTime;
            /// <summary>
            /// Propiedad de la estructura
            /// </summary>
            public int dwHighDateTime;
        }

        /// <summary>
        /// Banderas de búsqueda de listas de revocación
        /// </summary>
        [Flags]
        public enum FindFlags : int
        {
            /// <summary>
            /// Bandera de búsqueda
            /// </summary>
            CRL_FIND_ISSUED_BY_AKI_FLAG = 0x00000001,
            /// <summary>
            /// Bandera de búsqueda
            /// </summary>
            CRL_FIND_ISSUED_BY_SIGNATURE_FLAG = 0x00000002,
            /// <summary>
            /// Bandera de búsqueda
            /// </summary>
            CRL_FIND_ISSUED_BY_DELTA_FLAG = 0x00000004,
            /// <summary>
            /// Bandera de búsqueda
            /// </summary>
            CRL_FIND_ISSUED_BY_BASE_FLAG = 0x00000008,
        }

        /// <summary>
        /// Tipos de búsqueda de listas de revocación
        /// </summary>
        public enum FindType : int
        {
            /// <summary>
            /// Tipo de búsqueda
            /// </summary>
            CRL_FIND_ANY = 0,
            /// <summary>
            /// Tipo de búsqueda
            /// </summary>
            CRL_FIND_ISSUED_BY = 1,
            /// <summary>
            /// Tipo de búsqueda
            /// </summary>
            CRL_FIND_EXISTING = 2,
            /// <summary>
            /// Tipo de búsqueda
            /// </summary>
            CRL_FIND_ISSUED_FOR = 3,
        }


        #endregion
        #region Metodo de ValidarCRL
        /// <summary>
        /// Realiza la validación del certificado a través del CRL
        /// </summary>
        /// <param name="certificado">Certificado del autenticando X509Certificate2</param> 
        /// <returns>Objeto Mensaje con el resultado de la revocacion del certificado </returns>
        public IMensaje ValidarCRL(X509Certificate2 certificado)
        {

            X509ChainPolicy chainPolicy = new X509ChainPolicy
            {
                RevocationMode = X509RevocationMode.Online,
                RevocationFlag = X509RevocationFlag.EntireChain,
                VerificationFlags = X509VerificationFlags.NoFlag,
                UrlRetrievalTimeout = new TimeSpan(0, 0, 10), 
                VerificationTime = DateTime.Now             
            };

            X509Chain chain = new X509Chain(true)
            {
                ChainPolicy = chainPolicy
            };

            try
            {
                if (!chain.Build(certificado))
                {
                    mensaje.Codigo = TiposMensaje.CERTIFICADO_TOKEN_INVALIDO;
                    mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                    return mensaje;
                }
                if (ValidarCertCrl(certificado, ObtenerCrlUrl(certificado)))
                {
                    mensaje.Codigo = TiposMensaje.CERTIFICADO_TOKEN_REVOCADO;
                    mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                    return mensaje;
                }

            }
            catch (Exception)
            {
                mensaje.Codigo = TiposMensaje.ERROR_DESCONOCIDO;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                return mensaje;
            }
            return mensaje;
        }


        /// <summary>
        /// Método que valida si el certificado está revocado a través del certificado de revocación.
        /// </summary>
        /// <param name="certificado">certificado</param>
        /// <param name="url">Url del certificado</param>
        /// <returns>true si el certificado está revocado, o false si no lo está</returns>
        private bool ValidarCertCrl(X509Certificate2 certificado, string url)
        {
            WebClient client = new WebClient();
            byte[] certData = client.DownloadData(url);
            var hCertStore = IntPtr.Zero;
            var hCrlContext = IntPtr.Zero;
            GCHandle pinnedData = new GCHandle();
            GCHandle pinnedStruct = new GCHandle();
            try
            {
                pinnedData = GCHandle.Alloc(certData, GCHandleType.Pinned);
                CRYPTOAPI_BLOB blob = new CRYPTOAPI_BLOB
                {
                    cbData = certData.Length,
                    pbData = pinnedData.AddrOfPinnedObject()
                };
                pinnedStruct = GCHandle.Alloc(blob, GCHandleType.Pinned);                
                if (!CryptQueryObject(CERT_QUERY_OBJECT_BLOB, pinnedStruct.AddrOfPinnedObject(), CERT_QUERY_CONTENT_FLAG_CRL,
                    CERT_QUERY_FORMAT_FLAG_BINARY, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, ref hCertStore, IntPtr.Zero, ref hCrlContext))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                CRL_CONTEXT CRLContext = (CRL_CONTEXT)Marshal.PtrToStructure(hCrlContext, typeof(CRL_CONTEXT));
                CRL_INFO CRLInfo = (CRL_INFO)Marshal.PtrToStructure(CRLContext.pCrlInfo, typeof(CRL_INFO));
                if (CertificadoEnCrl(certificado, CRLInfo))
                {
                    return true;
                }

                url = ObtenerDeltaCrlUrl(CRLInfo);

                if (!string.IsNullOrEmpty(url))
                {
                    return ValidarCertCrl(certificado, url);
                }
            }
            finally
            {
                if (pinnedData.IsAllocated)
                {
                    pinnedData.Free();
                }

                if (pinnedStruct.IsAllocated)
                {
                    pinnedStruct.Free();
                }

                if (!hCrlContext.Equals(IntPtr.Zero))
                {
                    CertFreeCRLContext(hCrlContext);
                }

                if (!hCertStore.Equals(IntPtr.Zero))
                {
                    CertCloseStore(hCertStore, 0);
                }

            }
            return false;
        }

        /// <summary>
        /// Método que valida el número de serie del certificado contra la lista de certificados revocados
        /// </summary>
        /// <param name="certificado">certificado</param>
        /// <param name="crlInfo">Información de la lista de certificados revocados En formato CRL_INFO</param>
        /// <returns>true si el certificado está revocado, o false si no lo está.</returns>
        private bool CertificadoEnCrl(X509Certificate2 certificado, CRL_INFO crlInfo)
        {
            IntPtr rgCRLEntry = crlInfo.rgCRLEntry;
            for (int i = 0; i < crlInfo.cCRLEntry; i++)
            {
                string serialRevocado = string.Empty;
                CRL_ENTRY entry = (CRL_ENTRY)Marshal.PtrToStructure(rgCRLEntry, typeof(CRL_ENTRY));
                IntPtr pbData = entry.SerialNumber.pbData;
                for (int j = 0; j < entry.SerialNumber.cbData; j++)
                {
                    serialRevocado = Marshal.ReadByte(pbData).ToString("X").PadLeft(2, '0') + serialRevocado;
                    pbData = (IntPtr)((long)pbData + Marshal.SizeOf(typeof(byte)));
                }

                if (certificado.SerialNumber == serialRevocado)
                {
                    return true;
                }

                rgCRLEntry = (IntPtr)((long)rgCRLEntry + Marshal.SizeOf(typeof(CRL_ENTRY)));
            }

            return false;

        }

        /// <summary>
        /// Método que obtiene la url del certificado de revocación del certificado a partir de la extensión CDP
        /// </summary>
        /// <param name="certificado">Certificado X509Certificate2</param>
        /// <returns>La Url.</returns>
        private string ObtenerCrlUrl(X509Certificate2 certificado)
        {
            try
            {
                return certificado.Extensions.Cast<X509Extension>()
                 .Where(extension => extension.Oid.Value.Equals(CERT_CRL_EXTENSION))
                 .Select(extension => ObtenerCrlUrlExtension(extension)).Single();
            }
            catch
            {
                mensaje.Codigo = TiposMensaje.ERROR_DESCONOCIDO;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                return null;
            }
        }

        /// <summary>
        /// Método que obtiene la Url de una extensión del certificado que sea CDP
        /// </summary>
        /// <param name="extension">Extensión</param>
        /// <returns>La Url</returns>
        private string ObtenerCrlUrlExtension(X509Extension extension)
        {
            try
            {
                Regex regex = new Regex(@"http://[^\s,]+");
                AsnEncodedData encodedData = new AsnEncodedData(extension.Oid, extension.RawData);
                string crlUrl = encodedData.Format(false);
                return regex.Match(crlUrl).Value;
            }
            catch
            {
                mensaje.Codigo = TiposMensaje.ERROR_DESCONOCIDO;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                return null;
            }
        }

        /// <summary>
        /// Método que obtiene la información de la lista de certificados revocados del certificado de revocación actual
        /// </summary>
        /// <param name="crlInfo">Información de los posibles certificados revocados en formato CRL_INFO</param>
        /// <returns>La Url de la lista delta, o null si no existe</returns>
        private string ObtenerDeltaCrlUrl(CRL_INFO crlInfo)
        {
            IntPtr rgExtensions = crlInfo.rgExtension;
            X509Extension extCrl = null;

            for (int i = 0; i < crlInfo.cExtension; i++)
            {
                var ext = (CERT_EXTENSION)Marshal.PtrToStructure(rgExtensions, typeof(CERT_EXTENSION));
                if (ext.Value.pbData != IntPtr.Zero && ext.pszObjId == CRL_CRL_EXTENSION)
                {
                    byte[] valueBuffer = new byte[ext.Value.cbData];
                    Marshal.Copy(ext.Value.pbData, valueBuffer, 0, valueBuffer.Length);
                    extCrl = new X509Extension(ext.pszObjId, valueBuffer, ext.fCritical);
                    break;
                }
                rgExtensions = (IntPtr)((long)rgExtensions + Marshal.SizeOf(typeof(CERT_EXTENSION)));
            }
            if (extCrl == null)
            {
                return null;
            }

            return ObtenerCrlUrlExtension(extCrl);
        }
        #endregion

    }
}

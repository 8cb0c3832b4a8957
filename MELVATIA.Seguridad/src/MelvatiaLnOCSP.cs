using System;
using System.IO;
using System.Diagnostics;
using System.Net;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Ocsp;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Ocsp;
using System.Security.Cryptography.X509Certificates;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.Entidades.Interfaces;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace MELVATIA.Seguridad
{
    /// <summary>
    /// Clase que realiza la validacion OCSP
    /// </summary>
    public class MelvatiaLnOCSP
    {
        #region Variables privadas
        /// <summary>
        /// Variable que contiene la instancia de manejador de  mensaje
        /// </summary>
        private readonly IMensaje mensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
        #endregion

        /// <summary>
        /// Realiza la validación del certificado a través del OCSP
        /// </summary>
        /// <param name="clientCertificate">Certificado del autenticando X509Certificate2</param>
        /// <returns>Objeto Mensaje con el resultado de la validación</returns>
        public IMensaje ValidacionOCSP(X509Certificate2 clientCertificate)
        {

            // A null path means the issuer matched none of the known CA names, so no OCSP request
            // is sent and the result is CERTIFICADOS_NO_ENCONTRADOS.
            string certPath = ObtenerCertPath(clientCertificate);
            if (certPath == null)
            {
                mensaje.Codigo = TiposMensaje.CERTIFICADOS_NO_ENCONTRADOS;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
            }
            else
            {
                try
                {
                    X509CertificateParser parser = new X509CertificateParser();//Se obtiene el certificado de la CA
                    FileStream fs = new FileStream(certPath, FileMode.Open);//Se abre el archivo del certificado de la CA
                    X509Certificate caCert = parser.ReadCertificate(fs);//Se lee el certificado de la CA
                    fs.Close();

                    OcspReqGenerator ocspRequestGenerator = new OcspReqGenerator();//Se genera la solicitud OCSP con el certificado del usuario y de la CA
                    // The client certificate is parsed again into the BouncyCastle type because
                    // CertificateID needs its serial number in that form.
                    X509Certificate x509Cert = new X509CertificateParser().ReadCertificate(clientCertificate.RawData);
                    // CertificateID hashes the issuer name and key taken from caCert, so the CA
                    // file must hold the real issuer of the client certificate or the responder
                    // cannot match the request.
                    ocspRequestGenerator.AddRequest(new CertificateID("1.3.14.3.2.26", caCert, x509Cert.SerialNumber));
                    X509ExtensionsGenerator extensiones = new X509ExtensionsGenerator();//Se agrega un nonce para reconocer la respuesta a esta solicitud
                    // The 16 random bytes are a nonce marked non-critical, so responders that
                    // ignore nonces still answer; EsRespuestaVigente checks any nonce that comes
                    // back.
                    extensiones.AddExtension(OcspObjectIdentifiers.PkixOcspNonce, false, new DerOctetString(SecureRandom.GetNextBytes(new SecureRandom(), 16)));
                    // The generated extensions are kept so the nonce sent can later be compared
                    // with the one returned.
                    X509Extensions extensionesSolicitud = extensiones.Generate();
                    ocspRequestGenerator.SetRequestExtensions(extensionesSolicitud);
                    OcspReq ocspRequest = ocspRequestGenerator.Generate();
                    byte[] ocspRequestBytes = ocspRequest.GetEncoded();
                    string url = ObtenerURL(clientCertificate);//Se obtiene la URl del OCSP;
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);//Se genera la manda la petición  de validacion  y se recibe con la respuesta
                    httpWebRequest.Method = "POST";
                    httpWebRequest.ContentType = "application/ocsp-request";
                    // ContentLength must be set before GetRequestStream and must equal the number
                    // of bytes written.
                    httpWebRequest.ContentLength = ocspRequestBytes.Length;

                    Stream bodyStream = httpWebRequest.GetRequestStream();
                    bodyStream.Write(ocspRequestBytes, 0, ocspRequestBytes.Length);
                    bodyStream.Close();

                    HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    Stream responseStream = new BufferedStream(httpWebResponse.GetResponseStream());
                    // OcspResp parses the whole body in its constructor, which is why the response
                    // can be closed on the next line.
                    OcspResp ocspResponse = new OcspResp(responseStream);
                    httpWebResponse.Close();
                    // Only a Successful status carries a basic response; any other status is
                    // reported as a validation error.
                    if (ocspResponse.Status == OcspRespStatus.Successful)
                    {
                        // This ID is built with the same algorithm identifier, CA and serial as
                        // the one sent, so Equals can match the responder's entry.
                        CertificateID certificateID = new CertificateID("1.3.14.3.2.26", caCert, x509Cert.SerialNumber);//Se prueba la respuesta para conocer el estar del certificado
                        BasicOcspResp basicResponse = (BasicOcspResp)ocspResponse.GetResponseObject();//Si la respuesta es exitosa se ubica un certificado en la corresponde
                        // The signature is checked before any status is read, so an unverified
                        // response never yields a Good result.
                        if (!EsFirmaOcspValida(basicResponse, caCert))
                        {
                            mensaje.Codigo = TiposMensaje.ERROR_VALIDACION_OCSP;
                            mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                            return mensaje;
                        }
                        SingleResp[] responses = basicResponse.Responses;
                        // Each entry overwrites mensaje, so the outcome is the one set by the last
                        // entry in the list.
                        foreach (SingleResp resp in responses)
                        {
                            CertificateID certId = resp.GetCertID();
                            // An entry counts only if it is for this certificate and is current;
                            // otherwise it sets ERROR_VALIDACION_OCSP.
                            if (certificateID.Equals(certId) && EsRespuestaVigente(basicResponse, resp, extensionesSolicitud))
                            {
                                object certificateStatus = resp.GetCertStatus();//Se prueba si el certificado está revocado
                                // In BouncyCastle the good status is represented by null, so a
                                // reference comparison is enough here.
                                if (certificateStatus == CertificateStatus.Good)
                                {
                                    mensaje.Codigo = TiposMensaje.EXITO_SINPE;
                                    mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                                }
                                else if (certificateStatus is RevokedStatus)
                                {
                                    mensaje.Codigo = TiposMensaje.CERTIFICADO_OCSP_REVOCADO;
                                    mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                                }
                                else
                                {
                                    mensaje.Codigo = TiposMensaje.CERTIFICADO_OCSP_DESCONOCIDO;
                                    mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                                }
                            }
                            else
                            {
                                mensaje.Codigo = TiposMensaje.ERROR_VALIDACION_OCSP;
                                mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                            }
                        }
                    }
                    else
                    {
                        mensaje.Codigo = TiposMensaje.ERROR_VALIDACION_OCSP;
                        mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                    }
                }
                catch (Exception ex)
                {
                    // File, network, parsing and cast failures, and a missing OCSP URL, all end
                    // here as ERROR_DESCONOCIDO.
                    EventLog.WriteEntry("Application", "Validaciòn OCSP " + ex);
                    mensaje.Codigo = TiposMensaje.ERROR_DESCONOCIDO;
                    mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo, 0, 0, 0);
                }
            }

            return mensaje;

        }

        /// <summary>
        /// Método que verifica la firma de la respuesta OCSP con la CA o con un respondedor autorizado por la CA
        /// </summary>
        /// <param name="respuesta">Respuesta OCSP básica</param>
        /// <param name="caCert">Certificado de la CA</param>
        /// <returns>true si la firma es válida</returns>
        private bool EsFirmaOcspValida(BasicOcspResp respuesta, X509Certificate caCert)
        {
            // A response signed directly with the CA key is accepted without looking at the
            // embedded certificates.
            if (respuesta.Verify(caCert.GetPublicKey()))
            {
                return true;
            }
            // Otherwise the response must come from a delegated responder whose certificate
            // travels inside the response.
            X509Certificate[] certificados = respuesta.GetCerts();
            if (certificados == null)
            {
                return false;
            }
            foreach (X509Certificate respondedor in certificados)
            {
                try
                {
                    // Verify and CheckValidity throw on failure; the empty catch then moves on to
                    // the next certificate.
                    respondedor.Verify(caCert.GetPublicKey());
                    respondedor.CheckValidity();
                    var usos = respondedor.GetExtendedKeyUsage();
                    if (usos == null)
                    {
                        continue;
                    }
                    bool firmaOcsp = false;
                    foreach (object uso in usos)
                    {
                        // A certificate is accepted as responder only if its extended key usage
                        // lists this identifier.
                        if ("1.3.6.1.5.5.7.3.9".Equals(uso.ToString()))
                        {
                            firmaOcsp = true;
                        }
                    }
                    // The responder certificate must both be issued by the CA and have signed this
                    // response.
                    if (firmaOcsp && respuesta.Verify(respondedor.GetPublicKey()))
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Método que verifica que la respuesta OCSP sea actual: el nonce, si el respondedor lo devuelve, debe ser el de la solicitud,
        /// y las fechas de actualización deben incluir el momento actual (con cinco minutos de tolerancia)
        /// </summary>
        /// <param name="respuesta">Respuesta OCSP básica</param>
        /// <param name="resp">Respuesta del certificado</param>
        /// <param name="extensionesSolicitud">Extensiones de la solicitud, con su nonce</param>
        /// <returns>true si la respuesta es actual</returns>
        private bool EsRespuestaVigente(BasicOcspResp respuesta, SingleResp resp, X509Extensions extensionesSolicitud)
        {
            Asn1OctetString nonce = respuesta.GetExtensionValue(OcspObjectIdentifiers.PkixOcspNonce);
            // A response without a nonce is accepted; one with a nonce must carry exactly the
            // bytes sent in the request.
            if (nonce != null && !nonce.Equals(extensionesSolicitud.GetExtension(OcspObjectIdentifiers.PkixOcspNonce).Value))
            {
                return false;
            }
            DateTime ahora = DateTime.UtcNow;
            // With now at 10:00, a thisUpdate of 10:04 passes and 10:06 fails; a nextUpdate of
            // 09:56 passes, 09:54 fails, and a missing nextUpdate always passes.
            return resp.ThisUpdate <= ahora.AddMinutes(5) && (resp.NextUpdate == null || resp.NextUpdate.Value >= ahora.AddMinutes(-5));
        }

        /// <summary>
        /// Método que obtiene la ruta del certificado intermedio de la CA del certificado
        /// </summary>
        /// <param name="certificado">Certificado ingresante</param>
        /// <returns>Ruta del certificado</returns>
        private string ObtenerCertPath(X509Certificate2 certificado)
        {
            string certPath = null;
            // Matching is by substring and the first match wins, so the order of these checks
            // decides which CA file is used.
            if (certificado.Issuer.Contains("CA SINPE - PERSONA FISICA"))
            {
                certPath = CargaCertificados.PATH + CargaCertificados.CertCaSinpePersonaFisica();
            }
            else if (certificado.Issuer.Contains("CA POLITICA PERSONA FISICA"))
            {
                certPath = CargaCertificados.PATH + CargaCertificados.CertCaPoliticaPersonaFisicaCostaRica();
            }
            else if (certificado.Issuer.Contains("CA RAIZ NACIONAL"))
            {
                certPath = CargaCertificados.PATH + CargaCertificados.CertCaRaizNacionalCostaRica();
            }
            return certPath;
        }


        /// <summary>
        /// Método que obtiene la url del servicio OCSP del certificado cliente
        /// </summary>
        /// <param name="certificado">Certificado cliente</param>
        /// <returns>Url de validación OCSP</returns>
        private string ObtenerURL(X509Certificate2 certificado)
        {
            string URL = null;
            //Read the URL from the certificate. The certificate is in Org.BouncyCastle.X509.X509Certificate format
            X509Certificate x509Cert = DotNetUtilities.FromX509Certificate(certificado);
            // GetExtensionValue returns null when the extension is absent, so a certificate
            // without it throws here, inside the caller's try.
            Asn1Object obj = Asn1Object.FromByteArray(x509Cert.GetExtensionValue(new DerObjectIdentifier("1.3.6.1.5.5.7.1.1")).GetOctets());
            Asn1InputStream oAsnInStream = new Asn1InputStream(obj.GetDerEncoded());
            Asn1Sequence oAsnSeq = (Asn1Sequence)oAsnInStream.ReadObject();
            foreach (Asn1Encodable ae in oAsnSeq)
            {
                AccessDescription ad = AccessDescription.GetInstance(ae.ToAsn1Object());
                // If several OCSP entries exist, the last one wins; if none exist, URL stays null
                // and WebRequest.Create throws in the caller.
                if (ad.AccessMethod.Id == AccessDescription.IdADOcsp.Id)
                {
                    GeneralName gn = ad.AccessLocation;
                    URL = gn.Name.ToString();
                }
            }
            EventLog.WriteEntry("Application", "Validaciòn OCSP URL " + URL);
            return URL;
        }
    }
}

// Gozos 4 a 13 de la novena, en cada idioma que la tableta muestra.
using ValviLor.Strings;

namespace ValviLor.Views;

/// <summary>
/// Holds the fourth gozo in seven versions. Textoes refers to Textos.Gozo3, the same string
/// NovenaVM exposes as Gozo4, so the class number matches NovenaVM's property and is one above the
/// Textos index. The other six fields are literals: English, French, German, Italian, Portuguese
/// and, in Textoph, Tagalog. Novena5 to Novena13 use the same seven field names.
/// </summary>
public static class Novena4
{
    /// <summary>
    /// Copied from Textos.Gozo3 once, no later than the first use of Novena4, so a later change to
    /// Textos.Gozo3 does not reach this field. Because the field is not readonly, an assignment to
    /// it changes the text for every reader after that.
    /// </summary>
    public static string Textoes = Textos.Gozo3;
    /// <summary>
    /// Each literal begins and ends with \r\n and separates its two stanzas with a blank line
    /// (\r\n\r\n), so when shown as is it starts with an empty line. In this class the first stanza
    /// names the Root of Jesse and the second the Lily of the Valleys.
    /// </summary>
    public static string Textoen = "\r\nO sacred Root of Jesse, who from on high present to the world your fragrant spikenard!\r\n\r\nO sweetest Child, who have been called Lily of the Valleys, lovely flower of the field!\r\n";
    /// <summary>
    /// The French text puts a space before ! and ;, as French typography does. The other languages
    /// here do not.
    /// </summary>
    public static string Textofr = "\r\nÔ racine sacrée de Jessé, qui, du haut des cieux, présentes au monde ton nard parfumé !\r\n\r\nTrès doux Enfant, toi que l'on a appelé Lis des vallées, belle fleur des champs !\r\n";
    public static string Textode = "\r\nO heilige Wurzel Jesse, die du aus der Höhe der Welt deine duftende Narde darbietest!\r\n\r\nSüßestes Kind, das man Lilie der Täler genannt hat, schöne Blume des Feldes!\r\n";
    public static string Textoit = "\r\nO santa radice di Iesse, che dall'alto presenti al mondo il tuo nardo fragrante!\r\n\r\nDolcissimo Bambino, che sei stato chiamato Giglio delle valli, bel fiore del campo!\r\n";
    public static string Textopt = "\r\nÓ raiz sagrada de Jessé, que do alto apresentas ao mundo o teu nardo perfumado!\r\n\r\nDulcíssimo Menino, que foste chamado Lírio dos Vales, bela flor do campo!\r\n";
    public static string Textoph = "\r\nO banal na ugat ni Jesse, na mula sa kaitaasan ay iniaalay mo sa sanlibutan ang iyong mabangong nardo!\r\n\r\nPinakamatamis na Sanggol, na tinawag na Liryo ng mga Lambak, magandang bulaklak ng parang!\r\n";
}

/// <summary>
/// The fifth gozo. Textoes is Textos.Gozo4, the string NovenaVM shows as Gozo5. The translations
/// call the Child the Key of David and then ask to be freed from the prison built by sin. This
/// theme is how a maintainer can check that each language sits in the class of the matching Spanish
/// gozo.
/// </summary>
public static class Novena5
{
    /// <summary>
    /// Read from Textos.Gozo4 a single time, when the class is initialized; it is a plain static
    /// field, so it is not refreshed later.
    /// </summary>
    public static string Textoes = Textos.Gozo4;
    public static string Textoen = "\r\nKey of David, who opens to the exile the closed gates of the royal palace!\r\n\r\nDeliver us, O Child, with your white hand, from the sad prison that sin has built!\r\n";
    public static string Textofr = "\r\nClef de David, qui ouvres à l'exilé les portes closes du palais royal !\r\n\r\nTire-nous, ô Enfant, de ta blanche main, de la triste prison qu'a forgée le péché !\r\n";
    public static string Textode = "\r\nSchlüssel Davids, der du dem Verbannten die verschlossenen Tore des königlichen Palastes öffnest!\r\n\r\nFühre uns, o Kind, mit deiner weißen Hand aus dem traurigen Kerker, den die Sünde erbaut hat!\r\n";
    public static string Textoit = "\r\nChiave di Davide, che apri all'esule le porte chiuse del regale palazzo!\r\n\r\nLiberaci, o Bambino, con la tua candida mano, dal triste carcere che il peccato ha edificato!\r\n";
    public static string Textopt = "\r\nChave de Davi, que abres ao desterrado as portas fechadas do régio palácio!\r\n\r\nTira-nos, ó Menino, com tua branca mão, do triste cárcere que o pecado construiu!\r\n";
    public static string Textoph = "\r\nSusi ni David na nagbubukas para sa napatapon ng mga nakasarang pinto ng maharlikang palasyo!\r\n\r\nHanguin mo kami, O Sanggol, ng iyong maputing kamay mula sa malungkot na bilangguang itinayo ng kasalanan!\r\n";
}

/// <summary>
/// The sixth gozo, whose Textoes is Textos.Gozo5, shown in NovenaVM as Gozo6. The translations
/// invoke the Light of the East and then the smile of the precious Child. Every literal has two
/// stanzas wrapped in \r\n line breaks, like Novena4.
/// </summary>
public static class Novena6
{
    /// <summary>
    /// One below the class number, as in every class of this file: Novena6 takes Textos.Gozo5.
    /// </summary>
    public static string Textoes = Textos.Gozo5;
    public static string Textoen = "\r\nO Light of the East, Sun of eternal rays, may we behold your splendor amid the darkness!\r\n\r\nChild so precious, joy of the Christian, let the smile of your sweet lips shine forth!\r\n";
    public static string Textofr = "\r\nÔ lumière de l'Orient, soleil aux rayons éternels, que nous voyions ta splendeur au milieu des ténèbres !\r\n\r\nEnfant si précieux, bonheur du chrétien, que brille le sourire de tes douces lèvres !\r\n";
    public static string Textode = "\r\nO Licht des Ostens, Sonne mit ewigen Strahlen, lass uns in der Finsternis deinen Glanz schauen!\r\n\r\nKind so kostbar, Freude des Christen, lass das Lächeln deiner süßen Lippen leuchten!\r\n";
    public static string Textoit = "\r\nO luce d'Oriente, sole dai raggi eterni, fa' che tra le tenebre vediamo il tuo splendore!\r\n\r\nBambino sì prezioso, gioia del cristiano, risplenda il sorriso delle tue dolci labbra!\r\n";
    public static string Textopt = "\r\nÓ luz do Oriente, sol de eternos raios, que entre as trevas vejamos o teu esplendor!\r\n\r\nMenino tão precioso, alegria do cristão, brilhe o sorriso dos teus doces lábios!\r\n";
    public static string Textoph = "\r\nO liwanag ng Silangan, araw ng walang hanggang sinag, makita nawa namin ang iyong ningning sa gitna ng kadiliman!\r\n\r\nSanggol na napakahalaga, kagalakan ng Kristiyano, magningning nawa ang ngiti ng iyong matatamis na labi!\r\n";
}

/// <summary>
/// The seventh gozo, Textos.Gozo6 in Spanish and Gozo7 in NovenaVM. The translations praise the
/// mirror without stain and then ask that sins be blotted out and the exile saved.
/// </summary>
public static class Novena7
{
    /// <summary>
    /// Holds the value of Textos.Gozo6 from class initialization; an assignment here changes only
    /// this field, not NovenaVM.Gozo7.
    /// </summary>
    public static string Textoes = Textos.Gozo6;
    public static string Textoen = "\r\nMirror without stain, Holy of Holies, peerless image of the sovereign God!\r\n\r\nBlot out our sins, save the exile, and in the form of a child give shelter to the wretched!\r\n";
    public static string Textofr = "\r\nMiroir sans tache, Saint des saints, image sans égale du Dieu souverain !\r\n\r\nEfface nos fautes, sauve l'exilé, et sous la forme d'un enfant, donne refuge au malheureux !\r\n";
    public static string Textode = "\r\nSpiegel ohne Makel, Heiliger der Heiligen, unvergleichliches Bild des höchsten Gottes!\r\n\r\nTilge unsere Schuld, rette den Verbannten und gewähre in Gestalt eines Kindes dem Elenden Schutz!\r\n";
    public static string Textoit = "\r\nSpecchio senza macchia, santo dei santi, immagine senza pari del Dio sovrano!\r\n\r\nCancella le nostre colpe, salva l'esule e, in forma di bambino, da' riparo al misero!\r\n";
    public static string Textopt = "\r\nEspelho sem mancha, santo dos santos, imagem sem igual do Deus soberano!\r\n\r\nApaga as nossas culpas, salva o desterrado e, em forma de menino, dá amparo ao mísero!\r\n";
    public static string Textoph = "\r\nSalaming walang bahid, banal ng mga banal, walang kapantay na larawan ng Diyos na kataas-taasan!\r\n\r\nPawiin mo ang aming mga sala, iligtas ang napatapon, at sa anyong sanggol ay kupkupin ang kaawa-awa!\r\n";
}

/// <summary>
/// The eighth gozo, matching Textos.Gozo7 and NovenaVM.Gozo8. The translations hail the King of the
/// nations and Emmanuel, then the Child who shepherds both the wayward sheep and the meek lamb.
/// </summary>
public static class Novena8
{
    /// <summary>
    /// Taken from Textos.Gozo7 once, so the index again runs one below the class number.
    /// </summary>
    public static string Textoes = Textos.Gozo7;
    public static string Textoen = "\r\nKing of the nations, illustrious Emmanuel, longing of Israel, shepherd of the flock!\r\n\r\nO Child who tends with gentle staff both the wayward sheep and the meek lamb!\r\n";
    public static string Textofr = "\r\nRoi des nations, illustre Emmanuel, désir d'Israël, pasteur du troupeau !\r\n\r\nEnfant qui fais paître de ta douce houlette tantôt la brebis farouche, tantôt l'agneau docile !\r\n";
    public static string Textode = "\r\nKönig der Völker, erhabener Emmanuel, Sehnsucht Israels, Hirte der Herde!\r\n\r\nKind, das du mit sanftem Hirtenstab bald das scheue Schaf, bald das zahme Lamm weidest!\r\n";
    public static string Textoit = "\r\nRe delle nazioni, illustre Emmanuele, anelito d'Israele, pastore del gregge!\r\n\r\nBambino che pasci con soave vincastro ora la pecora ritrosa, ora l'agnello mansueto!\r\n";
    public static string Textopt = "\r\nRei das nações, Emanuel preclaro, anseio de Israel, pastor do rebanho!\r\n\r\nMenino que apascentas com suave cajado ora a ovelha arisca, ora o cordeiro manso!\r\n";
    public static string Textoph = "\r\nHari ng mga bansa, maluwalhating Emmanuel, pinananabikan ng Israel, pastol ng kawan!\r\n\r\nSanggol na nagpapastol sa pamamagitan ng banayad na tungkod, maging sa mailap na tupa, maging sa maamong kordero!\r\n";
}

/// <summary>
/// The ninth gozo, matching Textos.Gozo8 and NovenaVM.Gozo9. The first stanza asks the heavens to
/// open and rain dew. The second calls on the Child, God made man, to come.
/// </summary>
public static class Novena9
{
    /// <summary>
    /// Copied from Textos.Gozo8 when the class is first used.
    /// </summary>
    public static string Textoes = Textos.Gozo8;
    public static string Textoen = "\r\nLet the heavens open and let there rain from on high a gracious dew, like a holy shower!\r\n\r\nCome, beautiful Child, come, God made man! Shine, lovely star; spring forth, flower of the field!\r\n";
    public static string Textofr = "\r\nQue les cieux s'ouvrent et que pleuve d'en haut une rosée bienfaisante comme une sainte ondée !\r\n\r\nViens, bel Enfant, viens, Dieu fait homme ! Brille, belle étoile ; germe, fleur des champs !\r\n";
    public static string Textode = "\r\nÖffnet euch, ihr Himmel, und lasst von oben segensreichen Tau wie heiligen Regen niederfallen!\r\n\r\nKomm, schönes Kind, komm, menschgewordener Gott! Leuchte, schöner Stern; sprieße, Blume des Feldes!\r\n";
    public static string Textoit = "\r\nSi aprano i cieli e piova dall'alto una rugiada benefica come pioggia santa!\r\n\r\nVieni, bel Bambino, vieni, Dio fatto uomo! Risplendi, bella stella; germoglia, fiore del campo!\r\n";
    public static string Textopt = "\r\nAbram-se os céus e chova do alto um orvalho benfazejo como rega santa!\r\n\r\nVem, formoso Menino, vem, Deus feito homem! Brilha, bela estrela; brota, flor do campo!\r\n";
    public static string Textoph = "\r\nBumukas nawa ang langit at umulan mula sa itaas ng mapagpalang hamog na tulad ng banal na dilig!\r\n\r\nHalika, magandang Sanggol, halika, Diyos na nagkatawang-tao! Magningning ka, magandang bituin; sumibol ka, bulaklak ng parang!\r\n";
}

/// <summary>
/// The tenth gozo, matching Textos.Gozo9 and NovenaVM.Gozo10. One stanza says Mary is readying her
/// arms and the other that Joseph is preparing to become the sanctuary of the Child's love.
/// </summary>
public static class Novena10
{
    /// <summary>
    /// Uses Textos.Gozo9; Gozo10 through Gozo12 in Textos feed Novena11 to Novena13 in the same
    /// way.
    /// </summary>
    public static string Textoes = Textos.Gozo9;
    public static string Textoen = "\r\nCome, for Mary already makes ready her arms, where her Child shall be seen in a time drawing near!\r\n\r\nCome, for Joseph, with holy longing, prepares himself to become the sanctuary of your love!\r\n";
    public static string Textofr = "\r\nViens, car déjà Marie prépare ses bras, où l'on verra son Enfant en un temps tout proche !\r\n\r\nViens, car déjà Joseph, avec un saint désir, s'apprête à devenir le sanctuaire de ton amour !\r\n";
    public static string Textode = "\r\nKomm, denn schon bereitet Maria ihre Arme, in denen man ihr Kind in naher Zeit sehen wird!\r\n\r\nKomm, denn schon schickt sich Josef in heiliger Sehnsucht an, zum Heiligtum deiner Liebe zu werden!\r\n";
    public static string Textoit = "\r\nVieni, ché già Maria prepara le sue braccia, dove si vedrà il suo Bambino in un tempo vicino!\r\n\r\nVieni, ché già Giuseppe, con santo anelito, si dispone a farsi santuario del tuo amore!\r\n";
    public static string Textopt = "\r\nVem, que Maria já prepara os seus braços, onde se verá o seu Menino em tempo próximo!\r\n\r\nVem, que José, com santo anseio, já se dispõe a tornar-se sacrário do teu amor!\r\n";
    public static string Textoph = "\r\nHalika, sapagkat inihahanda na ni Maria ang kanyang mga bisig, na doon makikita ang kanyang Sanggol sa malapit na panahon!\r\n\r\nHalika, sapagkat si Jose, sa banal na pananabik, ay naghahanda nang maging dambana ng iyong pag-ibig!\r\n";
}

/// <summary>
/// The eleventh gozo, matching Textos.Gozo10 and NovenaVM.Gozo11. The first stanza lists titles
/// such as help of the weak and light of the exile. The second addresses the Child as life of my
/// life and divine brother.
/// </summary>
public static class Novena11
{
    /// <summary>
    /// Copied from Textos.Gozo10 once at class initialization.
    /// </summary>
    public static string Textoes = Textos.Gozo10;
    public static string Textoen = "\r\nHelp of the weak, shelter of the suffering, comfort of the sorrowful, light of the exile!\r\n\r\nLife of my life, my beloved Lord, my constant friend, my divine brother!\r\n";
    public static string Textofr = "\r\nSecours du faible, refuge de l'affligé, consolation du triste, lumière de l'exilé !\r\n\r\nVie de ma vie, mon Maître adoré, mon ami fidèle, mon divin frère !\r\n";
    public static string Textode = "\r\nHilfe des Schwachen, Zuflucht des Leidenden, Trost des Betrübten, Licht des Verbannten!\r\n\r\nLeben meines Lebens, mein geliebter Herr, mein treuer Freund, mein göttlicher Bruder!\r\n";
    public static string Textoit = "\r\nAiuto del debole, riparo del sofferente, consolazione del triste, luce dell'esule!\r\n\r\nVita della mia vita, mio Signore adorato, mio amico costante, mio divino fratello!\r\n";
    public static string Textopt = "\r\nAuxílio do fraco, amparo do que sofre, consolo do triste, luz do desterrado!\r\n\r\nVida da minha vida, meu Senhor adorado, meu amigo constante, meu divino irmão!\r\n";
    public static string Textoph = "\r\nTulong ng mahina, kanlungan ng nagdurusa, aliw ng nalulumbay, liwanag ng napatapon!\r\n\r\nBuhay ng aking buhay, aking sinasambang Panginoon, aking tapat na kaibigan, aking banal na kapatid!\r\n";
}

/// <summary>
/// The twelfth gozo, matching Textos.Gozo11 and NovenaVM.Gozo12. The first stanza asks to see the
/// Child and kiss His feet and hands. The second speaks of lying prostrate, with tears saying more
/// than words. Its literals are the longest in the file, which matters for any layout sized to the
/// text.
/// </summary>
public static class Novena12
{
    /// <summary>
    /// Copied from Textos.Gozo11 once at class initialization.
    /// </summary>
    public static string Textoes = Textos.Gozo11;
    public static string Textoen = "\r\nLet my eyes, enamored of you, behold you; let me now kiss your feet, let me now kiss your hands!\r\n\r\nProstrate on the ground I stretch out my arms to you, and more than my words, my tears speak to you!\r\n";
    public static string Textofr = "\r\nQue mes yeux, épris de toi, te contemplent ; que je baise enfin tes pieds, que je baise enfin tes mains !\r\n\r\nProsterné à terre, je te tends les bras, et plus encore que mes paroles, mes larmes te parlent !\r\n";
    public static string Textode = "\r\nLass meine Augen, die dich lieben, dich schauen; lass mich nun deine Füße küssen, lass mich nun deine Hände küssen!\r\n\r\nAuf die Erde niedergeworfen strecke ich dir die Arme entgegen, und mehr noch als meine Worte sagen dir meine Tränen!\r\n";
    public static string Textoit = "\r\nTi vedano i miei occhi di te innamorati, possa io baciare i tuoi piedi, possa io baciare le tue mani!\r\n\r\nProstrato a terra ti tendo le braccia, e più ancora delle mie parole ti parla il mio pianto!\r\n";
    public static string Textopt = "\r\nQue meus olhos, de ti enamorados, te vejam; que eu beije já os teus pés, que eu beije já as tuas mãos!\r\n\r\nProstrado por terra, estendo-te os braços, e mais ainda que as minhas palavras te diz o meu pranto!\r\n";
    public static string Textoph = "\r\nMakita ka nawa ng aking mga matang umiibig sa iyo; mahagkan ko na nawa ang iyong mga paa, mahagkan ko na nawa ang iyong mga kamay!\r\n\r\nNakapatirapa sa lupa, iniuunat ko sa iyo ang aking mga bisig, at higit pa sa aking mga salita ang sinasabi sa iyo ng aking pagluha!\r\n";
}

/// <summary>
/// The thirteenth and last gozo, matching Textos.Gozo12 and NovenaVM.Gozo13. Unlike Novena4 to
/// Novena12, each translation here is a single line with no blank line inside, still opened and
/// closed by \r\n. For example, Textoen holds only the call "Come, our Savior".
/// </summary>
public static class Novena13
{
    /// <summary>
    /// Uses the highest index read in this file, Textos.Gozo12.
    /// </summary>
    public static string Textoes = Textos.Gozo12;
    public static string Textoen = "\r\nCome, our Savior, for whom we sigh!\r\n";
    public static string Textofr = "\r\nViens, notre Sauveur, toi pour qui nous soupirons !\r\n";
    public static string Textode = "\r\nKomm, unser Heiland, nach dem wir seufzen!\r\n";
    public static string Textoit = "\r\nVieni, Salvatore nostro, per cui sospiriamo!\r\n";
    public static string Textopt = "\r\nVem, Salvador nosso, por quem suspiramos!\r\n";
    public static string Textoph = "\r\nHalika, aming Tagapagligtas, na siyang aming pinananabikan!\r\n";
}

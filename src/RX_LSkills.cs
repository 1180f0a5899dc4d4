/*
 * Builds two localization tables as comma-separated text, each returned as one string. The skill
 * table has a Key column followed by thirteen language columns. The HUD table puts File, Type,
 * UsedInMainMenu and NoTranslate between Key and the languages, and places a Context / Alternate
 * Text column right after english. Each method starts a fresh row list on every call, adds the
 * header first and then the entries, and joins them with newline characters, so nothing is shared
 * between calls. Three XPath constants sit beside them, each addressing one property value of a
 * config block.
 */
using System;
using System.Collections.Generic;

namespace GarnoRio
{
    /// <summary>
    /// All members are static, so nothing here needs an instance.
    /// </summary>
    class RX_LSkills
    {
        /// <summary>
        /// XPath into a blocks document that selects the value attribute of the property named
        /// ToolbeltTwelve inside the block named GALMEVOConfigBlock. It has the shape CreateSetXML
        /// writes into a set element's xpath attribute.
        /// </summary>
        public static readonly string toolbeltTwelve = "/blocks/block[@name='GALMEVOConfigBlock']/property[@name='ToolbeltTwelve']/@value";
        /// <summary>
        /// Same block as the previous path, addressing the ToolbeltFifteen property instead.
        /// </summary>
        public static readonly string toolbeltFifteen = "/blocks/block[@name='GALMEVOConfigBlock']/property[@name='ToolbeltFifteen']/@value";
        /// <summary>
        /// Same block again, addressing the TraderDestructible property.
        /// </summary>
        public static readonly string traderDestructible = "/blocks/block[@name='GALMEVOConfigBlock']/property[@name='TraderDestructible']/@value";

        /// <summary>
        /// Returns the skill and attribute table. The header row fixes the column order, so every
        /// later row should carry fourteen cells in that order.
        /// </summary>
        public static string GetSkillLocalization()
        {
            string content = string.Empty;
            // Rows are collected first and joined afterwards, so the output order is simply the
            // order of the Add calls.
            List<string> Rows = new List<string>();

            // A cell's position, not its text, decides its language, so the cells of each row
            // below must follow this column order exactly.
            Rows.Add("Key,english,german,spanish,french,italian,japanese,koreana,polish,brazilian,russian,turkish,schinese,tchinese");
            // Fourteen cells: the key, three quoted empty strings for english, german and spanish,
            // and ten bare empty cells for the remaining languages.
            Rows.Add("hiddenSkill,\"\",\"\",\"\",,,,,,,,,,");
            Rows.Add("emptyDesc,\"\",\"\",\"\",,,,,,,,,,");

            // A fully translated row with the key and one cell per language. No cell is quoted
            // because none contains a comma.
            Rows.Add("attAllSkillsName,Skills,Fertigkeiten,Habilidades,Compétences,Abilità,スキル,스킬,Umiejętności,Habilidades,Навыки,Beceriler,技能,技能");
            Rows.Add("attAllSkills,Skills,Fertigkeiten,Habilidades,Compétences,Abilità,スキル,스킬,Umiejętności,Habilidades,Навыки,Beceriler,技能,技能");
            // Only english, german and spanish are filled, and the german cell repeats the English
            // sentence. Quotes keep each sentence in one cell even if it held a comma.
            Rows.Add("attAllSkillsDesc,\"Select a benefit to view your content.\",\"Select a benefit to view your content.\",\"Seleccióne un beneficio para ver su contenido.\",,,,,,,,,,");
            // Same text as attAllSkills under a key that differs only in letter case, so both
            // spellings have an entry.
            Rows.Add("attallskills,Skills,Fertigkeiten,Habilidades,Compétences,Abilità,スキル,스킬,Umiejętności,Habilidades,Навыки,Beceriler,技能,技能");
            // english and spanish carry text while german is left as an empty cell between them;
            // that empty cell keeps the Spanish text in the spanish column.
            Rows.Add("xuiBooksBg1,\"Books 1\",,\"Libros 1\",,,,,,,,,, ");
            Rows.Add("xuiBooksBg2,\"Books 2\",,\"Libros 2\",,,,,,,,,, ");
            // The magazine rows follow the same english-and-spanish-only pattern as the book rows.
            Rows.Add("xuiCraftBg1,\"Magazines 1\",,\"Revistas 1\",,,,,,,,,, ");
            Rows.Add("xuiCraftBg2,\"Magazines 2\",,\"Revistas 2\",,,,,,,,,, ");
            Rows.Add("xuiCraftBg3,\"Magazines 3\",,\"Revistas 3\",,,,,,,,,, ");
         
            // Each attribute gets two keys, an all-lowercase one and one ending in Name, with
            // identical text in both.
            Rows.Add("attperception,Perception,Wahrnehmung,Percepción,Perception,Percezione,知覚,인지력,Percepcja,Percepção,Восприятие,Algı,感知,感知");
            Rows.Add("attPerceptionName,Perception,Wahrnehmung,Percepción,Perception,Percezione,知覚,인지력,Percepcja,Percepção,Восприятие,Algı,感知,感知"); 
            Rows.Add("attstrength,Strength,Stärke,Fuerza,Force,Forza,強さ,힘,Siła,Força,Сила,Kuvvet,力量,力量");
            Rows.Add("attStrengthName,Strength,Stärke,Fuerza,Force,Forza,強さ,힘,Siła,Força,Сила,Kuvvet,力量,力量");
            Rows.Add("attfortitude,Fortitude,Standhaftigkeit,Fortaleza,Courage,Resilienza,忍耐,불굴의 정신,Hart,Robustez,Стойкость,Dayanma,强健,堅韌");
            Rows.Add("attFortitudeName,Fortitude,Standhaftigkeit,Fortaleza,Courage,Resilienza,忍耐,불굴의 정신,Hart,Robustez,Стойкость,Dayanma,强健,堅韌");
            Rows.Add("attagility,Agility,Beweglichkeit,Agilidad,Agilité,Agilità,素早さ,민첩성,Zwinność,Agilidade,Ловкость,Atiklik,敏捷,敏捷性");
            Rows.Add("attAgilityName,Agility,Beweglichkeit,Agilidad,Agilité,Agilità,素早さ,민첩성,Zwinność,Agilidade,Ловкость,Atiklik,敏捷,敏捷性");
            Rows.Add("attintellect,Intellect,Intelligenz,Intelecto,Intelligence,Intelletto,知能,지능,Intelekt,Intelecto,Интеллект,Zekâ,智慧,智力");
            Rows.Add("attIntellectName,Intellect,Intelligenz,Intelecto,Intelligence,Intelletto,知能,지능,Intelekt,Intelecto,Интеллект,Zekâ,智慧,智力");

            // Every row, including the last, gets a trailing "\n", so the result ends with a
            // newline and N rows yield N lines.
            foreach (string text in Rows)
            {
                content += text + "\n";
            }

            // Returns text only; CreateLocalization in RX_ModSettings is the method that writes
            // such text unchanged into a Config file.
            return content;
        }

        /// <summary>
        /// Returns the HUD prompt table. Most cells are format templates in which {0} and {1} are
        /// placeholders. The bracketed tags closed by [-] are copied as-is and contain no commas,
        /// so they never split a cell.
        /// </summary>
        public static string GetHudLocalization()
        {
            string content = string.Empty;
            List<string> Rows = new List<string>();

            // Nineteen columns. english sits sixth and Context / Alternate Text seventh, so each
            // row below needs an empty cell between its English and German text.
            Rows.Add("Key,File,Type,UsedInMainMenu,NoTranslate,english,Context / Alternate Text,german,spanish,french,italian,japanese,koreana,polish,brazilian,russian,turkish,schinese,tchinese");
            // The two empty cells after Use Prompt fill UsedInMainMenu and NoTranslate, and the
            // empty cell after the English text fills Context. Without them every translation
            // would shift one column to the left.
            Rows.Add("lootEntity,UI,Use Prompt,,,{0} Search [50FEFF]{1}[-] ([03F58A]Untouched[-]),,{0} [50FEFF]{1}[-] durchsuchen ([03F58A]Unberührt[-]),{0} Registrar [50FEFF]{1}[-] ([03F58A]Intacto[-]),{0} Fouiller [50FEFF]{1}[-] ([03F58A]intact[-]),{0} Esamina [50FEFF]{1}[-] ([03F58A]Nuovo[-]),<{0}>で[50FEFF]{1}[-]([03F58A]を調べる[-]),{0} [50FEFF]{1}[-]([03F58A]손대지 않은[-]) 검색,{0} Przeszukaj: [50FEFF]{1}[-] ([03F58A]nienaruszone[-]),{0} Buscar [50FEFF]{1}[-] ([03F58A]intocado[-]),{0}: обыскать тело ([50FEFF]{1}[-]) ([03F58A]нетронуто[-]),{0} Ara: [50FEFF]{1}[-] ([03F58A]Dokunulmamış[-]),{0} 搜索 [50FEFF]{1}[-]（[03F58A]未触碰过[-]）,{0} 搜索[50FEFF]{1}[-]（[03F58A]未觸及[-]）");
            Rows.Add("lootTooltipNew,UI,Use Prompt,,,{0} Search [50FEFF]{1}[-] ([03F58A]Untouched[-]) ,,{0} Durchsuche [50FEFF]{1}[-] ([03F58A]Unberührt[-]),{0} Buscar [50FEFF]{1}[-] ([03F58A]intacto[-]),{0} Fouiller : [50FEFF]{1}[-] ([03F58A]intact[-]),{0} esamina [50FEFF]{1}[-] ([03F58A]intatto[-]),<{0}>で[50FEFF]{1}[-]を調べる([03F58A]未確認[-]),{0} [50FEFF]{1}[-] 수색([03F58A]손대지 않음[-]),{0} Przeszukaj: [50FEFF]{1}[-] ([03F58A]nienaruszone[-]),{0} vasculha [50FEFF]{1}[-] ([03F58A]intocado[-]),{0}: обыскать ([50FEFF]{1}[-]) ([03F58A]нетронуто[-]),{0} [50FEFF]{1}[-] Ara ([03F58A]Dokunulmamış[-]),{0} 搜索 [50FEFF]{1}[-] （[03F58A]未触碰过[-]）,{0} 搜索 [50FEFF]{1}[-]（[03F58A]未觸碰[-]）");
            // Type is Menu rather than Use Prompt; the cell layout is otherwise the same.
            Rows.Add("tooltipUnlocked,UI,Menu,,,{0} Use [50FEFF]{1}[-] ([03F58A]Unlocked[-]),,{0} Verwende [50FEFF]{1}[-] ([03F58A]Entriegelt[-]),{0} Usa [50FEFF]{1}[-] ([03F58A]Desbloqueado[-]),{0} pour utiliser [50FEFF]{1}[-] ([03F58A]déverrouillé(e)[-]),{0} Usa [50FEFF]{1}[-] ([03F58A]Sbloccato[-]),<{0}> 使用 [50FEFF]{1}[-] ([03F58A]解錠済み[-]),{0} [50FEFF]{1}[-] 사용 ([03F58A]열림[-]),{0} Użyj [50FEFF]{1}[-] ([03F58A]odblokowane[-]),{0} Usa [50FEFF]{1}[-] ([03F58A]Destrancado[-]),{0} Использовать [50FEFF]{1}[-] ([03F58A]открыто[-]),{0} [50FEFF]{1}[-] Kullan ([03F58A]Kilidi Açık[-]),{0}使用[50FEFF]{1}[-] （[03F58A]已解锁[-]）,{0}用法[50FEFF]{1}[-]（[03F58A]已解鎖[-])");
            Rows.Add("dewCollectorHasDirtyWater,UI,Use Prompt,,,{0} Open [50FEFF]{1}[-] ([03F58A]Water[-]),,{0} Öffne [50FEFF]{1}[-] ([03F58A]Wasser[-]),{0} Abierto [50FEFF]{1}[-] ([03F58A]Agua[-]),{0} Ouvrir le [50FEFF]{1}[-] ([03F58A]eau[-]),{0} apre [50FEFF]{1}[-] ([03F58A]acqua[-]),{0}で[50FEFF]{1}[-]を開く([03F58A]水[-]),{0}로 [50FEFF]{1}[-] 열기 ([03F58A]물[-]),{0} Otwórz: [50FEFF]{1}[-] ([03F58A]woda[-]),{0} Abre [50FEFF]{1}[-] ([03F58A]Água[-]),{0}: открыть ([50FEFF]{1}[-]) ([03F58A]Вода[-]),{0} [50FEFF]{1}[-] Aç ([03F58A]Su[-]),{0} 打开 [50FEFF]{1}[-]（[03F58A]水[-]）,{0} 開啟[50FEFF]{1}[-]（[03F58A]水[-]）");
            Rows.Add("dewCollectorEmpty,UI,Use Prompt,,,{0} Open [50FEFF]{1}[-] ([E62A2A]Empty[-]),,{0} Öffne [50FEFF]{1}[-] ([E62A2A]Leer[-]),{0} Abierto [50FEFF]{1}[-] ([E62A2A]Vacío[-]),{0} Ouvrir le [50FEFF]{1}[-] ([E62A2A]vide[-]),{0} apre [50FEFF]{1}[-] ([E62A2A]vuoto[-]),{0}で[50FEFF]{1}[-]を開く([E62A2A]空[-]),{0}로 [50FEFF]{1}[-] 열기 ([E62A2A]비었음[-]),{0} Otwórz: [50FEFF]{1}[-] ([E62A2A]pusto[-]),{0} Abre [50FEFF]{1}[-] ([E62A2A]Vazio[-]),{0}: открыть ([50FEFF]{1}[-]) ([E62A2A]Пусто[-]),{0} [50FEFF]{1}[-] Aç ([E62A2A]Boş[-]),{0} 打开 [50FEFF]{1}[-]（[E62A2A]空的[-]）,{0} 開啟[50FEFF]{1}[-]（[E62A2A]空[-]）");
            // Only {1} is referenced. string.Format ignores surplus arguments, so a two-argument
            // call still works.
            Rows.Add("lootTooltipEmpty,UI,Use Prompt,,,[E62A2A]Empty[-] [50FEFF]{1}[-],,[E62A2A]Leere[-] [50FEFF]{1}[-],[E62A2A]Vacío[-] [50FEFF]{1}[-],[E62A2A]Vider[-] [50FEFF]{1}[-],[50FEFF]{1}[-] [E62A2A]Vuoto[-],[50FEFF]{1}[-]([E62A2A]空[-]),[E62A2A]빈[-] [50FEFF]{1}[-],[E62A2A]Puste[-] [50FEFF]{1}[-],[E62A2A]Esvaziar[-] [50FEFF]{1}[-],[50FEFF]{1}[-]: [E62A2A]пусто[-],[E62A2A]Boş[-] [50FEFF]{1}[-],[50FEFF]{1}[-] - [E62A2A]空,空的[-] [50FEFF]{1}[-]");
            Rows.Add("tooltipJammed,UI,Menu,,,{0} Use [50FEFF]{1}[-] ([E62A2A]Jammed[-]),,{0} Verwende [50FEFF]{1}[-] ([E62A2A]Blockiert[-]),{0} Usa [50FEFF]{1}[-] ([E62A2A]Atascado[-]),{0} pour utiliser [50FEFF]{1}[-] ([E62A2A]coincé(e)[-]),{0} Usa [50FEFF]{1}[-] ([E62A2A]Inceppato[-]),<{0}> 使用 [50FEFF]{1}[-] ([E62A2A]施錠済み[-]),{0} [50FEFF]{1}[-] 사용 ([E62A2A]혼잡[-]),{0} Użyj [50FEFF]{1}[-] ([E62A2A]zacięte[-]),{0} Usa [50FEFF]{1}[-] ([E62A2A]Emperrado[-]),{0} Использовать [50FEFF]{1}[-] ([E62A2A]заклинило[-]),{0} [50FEFF]{1}[-] Kullan ([E62A2A]Sıkışmış[-]),{0}使用[50FEFF]{1}[-] （[E62A2A]挤满[-]）,{0}用法[50FEFF]{1}[-]（[E62A2A]已堵塞[-])");
            Rows.Add("tooltipLocked,UI,Menu,,,{0} Use [50FEFF]{1}[-] ([E62A2A]Locked[-]),,{0} Verwende [50FEFF]{1}[-] ([E62A2A]Verschlossen[-]),{0} Usa [50FEFF]{1}[-] ([E62A2A]Bloqueado[-]),{0} pour utiliser [50FEFF]{1}[-] ([E62A2A]verrouillé(e)[-]),{0} Usa [50FEFF]{1}[-] ([E62A2A]Bloccato[-]),<{0}> 使用 [50FEFF]{1}[-] ([E62A2A]施錠済み[-]),{0} [50FEFF]{1}[-] 사용 ([E62A2A]잠김[-]),{0} Użyj [50FEFF]{1}[-] ([E62A2A]zablokowane[-]),{0} Usa [50FEFF]{1}[-] ([E62A2A]Trancado[-]),{0} Использовать [50FEFF]{1}[-] ([E62A2A]заперто[-]),{0} [50FEFF]{1}[-] Kullan ([E62A2A]Kilitli[-]),{0} 使用[50FEFF]{1}[-]（[E62A2A]锁定[-]）,{0}用法[50FEFF]{1}[-]（[E62A2A]已鎖定[-])");
            Rows.Add("questRallyActivate,UI,Use Prompt,,,Press {{0}} to Start Quest: [FFC80C]{1}[-],,Drücke {{0}} zum Starten der Quest: [FFC80C]{1}[-],Pulsar {{0}} para Iniciar misión: [FFC80C]{1}[-],Appuyer sur {{0}} pour lancer la quête\u00A0: [FFC80C]{1}[-],Premi {{0}} per iniziare missione: [FFC80C]{1}[-],<{{0}}>でクエストを開始する: [FFC80C]{1}[-],{{0}}을(를) 눌러 퀘스트 시작: [FFC80C]{1}[-],\"Przyciśnij {{0}}, aby rozpocząć zadanie: [FFC80C]{1}[-]\",Aperte {{0}} para iniciar a missão: [FFC80C]{1}[-],\"Нажмите {{0}}, чтобы начать задание: [FFC80C]{1}[-]\",{{0}} tuşuna basarak Görevi Başlat: [FFC80C]{1}[-],按 {{0}} 开始任务： [FFC80C]{1}[-],按 {{0}} 激活任務：[FFC80C]{1}[-]");
            // The German and Polish cells are quoted because they contain commas. Without quotes,
            // a parser splitting on commas would turn each of them into two cells and push every
            // later language one column right.
            Rows.Add("tooltipInteract,UI,Use Prompt,,,Hold {0} to interact with [50FEFF]{1}[-],,\"Halte {0} gedrückt, um mit [50FEFF]{1}[-] zu interagieren\",Mantén presionado {0} para interactuar con [50FEFF]{1}[-],Maintenir {0} pour interagir avec [50FEFF]{1}[-],Tieni premuto {0} per interagire con [50FEFF]{1}[-],<{0}>長押しで[50FEFF]{1}[-]にアクセスします,{0}을(를) 꾹 눌러 [50FEFF]{1}[-]과(와) 상호작용,\"Przytrzymaj {0}, aby wejść w interakcję z: [50FEFF]{1}[-]\",Segure {0} para interagir com [50FEFF]{1}[-],[50FEFF]{1}[-]: Для взаимодействия удерживайте {0},[50FEFF]{1}[-] ile etkileşim kurmak için {0} tuşunu basılı tut,按住{0}与[50FEFF]{1}[-]互动,長按 {0} 與[50FEFF]{1}[-]互動");
            Rows.Add("vendingMachineActivate,UI,Use Prompt,,,{0} to interact with [50FEFF]{1}[-],,\"Drücke {0}, um mit [50FEFF]{1}[-] zu interagieren\",{0} para interactuar con [50FEFF]{1}[-],{0} pour interagir avec [50FEFF]{1}[-],{0} per interagire con [50FEFF]{1}[-],<{0}>で[50FEFF]{1}[-]にアクセスします,{0}(으)로 [50FEFF]{1}[-]과(와) 상호작용,\"{0}, aby wejść w interakcję z: [50FEFF]{1}[-]\",Aperte {0} para interagir com [50FEFF]{1}[-],[50FEFF]{1}[-]: {0} для взаимодействия,[50FEFF]{1}[-] ile etkileşim kurmak için {0},{0}与[50FEFF]{1}[-]互动,{0} 與[50FEFF]{1}[-]互動");
            Rows.Add("questBlockActivate,UI,Use Prompt,,,Press {{0}} to Activate: [50FEFF]{1}[-],,Drücke {{0}} zum Aktivieren von: [50FEFF]{1}[-],Pulsa {{0}} para Activar: [50FEFF]{1}[-],Appuyer sur {{0}} pour activer\u00A0: [50FEFF]{1}[-],Premi {{0}} per attivare: [50FEFF]{1}[-],<{{0}}>で作動: [50FEFF]{1}[-],{{0}}을(를) 눌러 활성화: [50FEFF]{1}[-],\"Przyciśnij {{0}}, aby aktywować: [50FEFF]{1}[-]\",Aperte {{0}} para ativar: [50FEFF]{1}[-],\"Нажмите {{0}}, чтобы задействовать: [50FEFF]{1}[-]\",{{0}} tuşuna basarak Etkinleştir: [50FEFF]{1}[-],按 {{0}} 激活： [50FEFF]{1}[-],按 {{0}} 激活[50FEFF]{1}[-]");
            Rows.Add("itemTooltipFocusedOne,UI,Use Prompt,,,{0} Collect: [50FEFF]{1}[-],,{0} Sammle: [50FEFF]{1}[-],{0} Recoger: [50FEFF]{1}[-],{0} pour récupérer\u00A0: [50FEFF]{1}[-],{0} Ottieni: [50FEFF]{1}[-],<{0}>で[50FEFF]{1}[-]を回収します,{0} 수집: [50FEFF]{1}[-],{0} Zdobądź: [50FEFF]{1}[-],{0} coletar: [50FEFF]{1}[-],{0} Собрать: [50FEFF]{1}[-],{0} Topla: [50FEFF]{1}[-],{0} 收集：[50FEFF]{1}[-],{0} 收集：[50FEFF]{1}[-]");
            Rows.Add("npcTooltipTalk,UI,Tooltip,,,Press {0} to talk to [50FEFF]{1}[-],,\"{0}-Taste drücken, um mit [50FEFF]{1}[-] zu reden\",Pulsa {0} para hablar con [50FEFF]{1}[-],Appuyer sur {0} pour parler à [50FEFF]{1}[-],Premi {0} per parlare con [50FEFF]{1}[-],<{0}>を押して[50FEFF]{1}[-]と話す,{0}을(를) 눌러 [50FEFF]{1}[-] 에게 말걸기,\"Przyciśnij {0}, aby rozmawiać: [50FEFF]{1}[-]\",Aperte {0} para falar com [50FEFF]{1}[-],\"Нажмите {0}, чтобы поговорить с персонажем [50FEFF]{1}[-]\",[50FEFF]{1}[-] ile konuşmak için {0} tuşuna bas,按下{0}与[50FEFF]{1}[-]对话,按下 {0} 進行交談[50FEFF]{1}[-]");
            Rows.Add("pickupPrompt,UI,HUD,,,Press {{0}} to pick up: [50FEFF]{0}[-],,\"Drücke {{0}}, um [50FEFF]{0}[-]  aufzuheben\",Pulsa {{0}} para coger: [50FEFF]{0}[-],Appuyer sur {{0}} pour ramasser\u00A0: [50FEFF]{0}[-],Premi {{0}} per raccogliere: [50FEFF]{0}[-],<{{0}}>で [50FEFF]{0}[-]\u3000を拾います,{{0}}을(를) 눌러 집어들기:[50FEFF]{0}[-],\"Przyciśnij {{0}}, aby podnieść: [50FEFF]{0}[-]\",Aperte {{0}} para pegar: [50FEFF]{0}[-],\"Нажмите {{0}}, чтобы подобрать: [50FEFF]{0}[-]\",{{0}} tuşuna basarak al: [50FEFF]{0}[-],按下{{0}}拾取：[50FEFF]{0}[-],按 {{0}} 撿起[50FEFF]{0}[-]");
            // The Turkish cell is quoted because its text starts with "{0}," and that comma would
            // otherwise end the cell.
            Rows.Add("sleepingBagOwnership,UI,HUD,,,{0} is owned by [50FEFF]{1}[-],,{0} gehört [50FEFF]{1}[-],{0} pertenece a [50FEFF]{1}[-],{0} appartient à [50FEFF]{1}[-],{0} è di [50FEFF]{1}[-],{0} は [50FEFF]{1}[-] が所有しています,{0} 님이 [50FEFF]{1}[-]을(를) 소유했습니다,{0} jest własnością: [50FEFF]{1}[-],{0} é de [50FEFF]{1}[-],{0} принадлежит игроку [50FEFF]{1}[-],\"{0}, [50FEFF]{1}[-] adlı oyuncuya ait\",{0}为[50FEFF]{1}[-]所有。,{0}屬於[50FEFF]{1}[-]");
            Rows.Add("lootTooltipTouched,UI,Use Prompt,,,{0} Search [50FEFF]{1}[-] ,,{0} Durchsuche [50FEFF]{1}[-],{0} Buscar [50FEFF]{1}[-],{0} Fouiller : [50FEFF]{1}[-],{0} esamina [50FEFF]{1}[-],<{0}>で[50FEFF]{1}[-]を調べる,{0} [50FEFF]{1}[-] 수색,{0} Przeszukaj: [50FEFF]{1}[-],{0} vasculha [50FEFF]{1}[-],{0}: обыскать ([50FEFF]{1}[-]),{0} [50FEFF]{1}[-] Ara,{0} 搜索 [50FEFF]{1}[-],{0} 搜索 [50FEFF]{1}[-]");


            // Same join as in GetSkillLocalization: header first, each row followed by "\n".
            foreach (string text in Rows)
            {
                content += text + "\n";
            }

            return content;
        }
    }
}

//Dev709 値設定は不要
public enum VLCgiParams {
        /// <summary>
        /// Only this member has an explicit value. The rest count up by one in declaration order,
        /// so update_flag is 1 and contents_id is 6.
        /// </summary>
        maintenance_flag=0, // メンテナンスフラグ
        update_flag,        // アップデートフラグ
        ada,                // ADA
        /// <summary>
        /// This is a distinct member from apl_ver below, with its own number. The two are not
        /// interchangeable.
        /// </summary>
        appver,             // アプリバージョン
        /// <summary>
        /// from is a contextual keyword in C#, so it is valid as a member name here.
        /// </summary>
        from,               // 移動後表示画面
        dlap_uid,           // 個体識別のためのUUID
        contents_id,        // コンテンツ種類
        main_id,            // メイン画面ID
        sub_id,             // サブ画面ID
        apl_ver,            // タイトルVersion
        mail_mag_flag,      // メールマガジンフラグ
        chara_mail_flag,    // キャラメールフラグ
        bgm_flag,           // BGMフラグ
        banner_pattern_type,// バナーパターン種類
        gstory_type_id,     // ストーリータイプID
        tips_type,          // おまけ区分
        page_no,            // ページ番号
        tips_action,        // おまけ表示画面からの遷移先区分
        review_flag,        // 評価済みフラグ
        close,              // 閉じるボタンのA要素url属性として使用した文字列が返却
        view_name,          // 閉じた後に戻る画面名
        se_id,              // SE-ID
        old_uid,            // 移行元UUID
        scenario_id,        // シナリオID
        scenario_name,      // シナリオ名
        genre_id,           // ジャンルID
        season_id,          // シーズンID
        free_play_end_flag, // 無料再生終了済フラグ
        /// <summary>
        /// This and chara_mail are separate members from mail_mag_flag and chara_mail_flag despite
        /// matching descriptions. Merging any pair removes a key and renumbers every later member.
        /// </summary>
        mail_mag,           // メールマガジンフラグ
        chara_mail,         // キャラメールフラグ
        movie_file_name,    // 動画秘宝ファイル名
        internal_web_view,  // 内部ブラウザフラグ
        external_link_url,  // 外部リンクURL
        privacy,            // プライバシーポリシー承認結果
        reg_mail,           // メールアドレス登録完了フラグ
        subject,            // お問い合わせ項目
        body,               // お問い合わせ内容
        score,              // スコア
        branch_score,       // シーズン分岐スコア
        still_download,     //  Webセクションの表示要求
        file_name,          // ファイル名（サーバ側登録値（表示URL用））
        ver,                // DLファイルバージョン
        extra_season_id,    // 追加定義シナリオシーズンID
        next_gstory_type_id,// 推奨ストーリータイプID
        next_scenario_id,   //  推奨シナリオID
        next_scenario_name, // 推奨シナリオ名
        next_start_story_flag,// 推奨in/outフラグ
        next_scenario_season_id,// 推奨シナリオシーズンID
        next_scenario_score,    // 推奨スコア
        next_scenario_branch_score, // 推奨シーズン分岐スコア
        first_name, // リセット時の名前
        last_name,  // リセット時の名前
        mail_address,  // リセット時のメールアドレス
        /// <summary>
        /// This is separate from ver despite the matching description, and each has its own number.
        /// </summary>
        download_file_last_update,  // DLファイルバージョン
        campaign_display_flag,      // ヘッダー右下キャンペーン表示フラグ
        /// <summary>
        /// Five fixed per-season slots run from season00 to season04. A further season needs a new
        /// member, appended at the end to keep earlier numbers.
        /// </summary>
        season00,                   // シーズン単位スコア
        season01,                   // シーズン単位スコア
        season02,                   // シーズン単位スコア
        season03,                   // シーズン単位スコア
        season04,                   // シーズン単位スコア
        pop_disp_span,              // ポップアップ表示感覚
        notice,                     // お知らせ（やっとすことり）
        notice_popup_id,            // ポップアップID
        display_interval,           // ポップアップ表示間隔
        template_file_number,       // テンプレー
        /// <summary>
        /// Eight header slots follow, each an image path, link and text triple sharing one suffix.
        /// The slot count is fixed by these members.
        /// </summary>
        lead_img_path_1,            // ヘッダー画像パス1
        lead_url_1,                 // ヘッダー画像のリンク先url1
        lead_txt_1,                 // ヘッダー画像の説明文1
        lead_img_path_2,            // ヘッダー画像パス２
        lead_url_2,                 // ヘッダー画像のリンク先url2
        lead_txt_2,                 // ヘッダー画像の説明文2
        lead_img_path_3,            // ヘッダー画像パス
        lead_url_3,                 // ヘッダー画像のリンク先url
        lead_txt_3,                 // ヘッダー画像の説明文
        lead_img_path_4,            // ヘッダー画像パス
        lead_url_4,                 // ヘッダー画像のリンク先url
        lead_txt_4,                 // ヘッダー画像の説明文
        lead_img_path_5,            // ヘッダー画像パス
        lead_url_5,                 // ヘッダー画像のリンク先url
        lead_txt_5,                 // ヘッダー画像の説明文
        lead_img_path_6,            // ヘッダー画像パス
        lead_url_6,                 // ヘッダー画像のリンク先url
        lead_txt_6,                 // ヘッダー画像の説明文
        lead_img_path_7,            // ヘッダー画像パス
        lead_url_7,                 // ヘッダー画像のリンク先url
        lead_txt_7,                 // ヘッダー画像の説明文
        lead_img_path_8,            // ヘッダー画像パス
        lead_url_8,                 // ヘッダー画像のリンク先url
        lead_txt_8,                 // ヘッダー画像の説明文
        extra_flag,                 // 過去実績フラグ
        chara,                      // 過去実績キャラ
        season_chara_id,            // 過去実績シーズンキャラID
        display_flag,               // 過去実績再生表示フラグ
        genre,                      // 過去実績ジャンルID
        prologue_flag,              // 過去実績プロローグフラグ
        prologue_scenario_id,       // 過去実績プロローグシナリオID
        story,                      // 過去実績ストーリー
        item_id,                    // 動画秘宝ID
        /// <summary>
        /// End-roll and secret members mirror this set with end_ and secret_ prefixes. A field
        /// added to one set has no counterpart in the others unless added there too.
        /// </summary>
        product_number,             // IAP付属情報  商品番号
        payment_flag,               // IAP付属情報  決済済みフラグ
        free_display_flag,          // IAP付属情報  無料券利用表示フラグ
        buy_flag,                   // IAP付属情報  無料券購入フラグ
        end_product_number,         // IAP付属情報  エンドロール三の商品番号
        end_display_flag,           // IAP付属情報  エンドロール三の表示フラグ
        end_payment_flag,           // IAP付属情報  エンドロール三の決済済み
        end_item_id,                // IAP付属情報  エンドロール三のアイテムid
        end_buy_flag,               // IAP付属情報  エンドロール三の無料券購入
        end_tips_display_flag,      // IAP付属情報  エンドロール3TIPSの表示フラグ
        secret_product_number,      // IAP付属情報　シークレットの商品番号
        secret_display_flag,        //  IAP付属情報　シークレットの表示フラグ
        secret_payment_flag,        // IAP付属情報　シークレットの決済済み
        secret_item_id,             // IAP付属情報  シークレットのアイテムID
        secret_buy_flag,            // IAP付属情報　シークレットの無料券購入
        secret_tips_display_flag,   // IAP付属情報　シークレット３TIPSの表示フラグ
        banner,                     // サムネイル表示切り替え（0：表示しない　1：表示する）
        open_album_flag,            // 過去実績再生回数リセットフラグ
        sale_flag,                  // 過去実績セールステータス（True:セール中）
        end_sale_flag,              // 過去実績エンドロールセールステータス（TRUE：セール中）
        sort_number,                // ソート番号
        ranking_sort,               // ランキング用
        ranking_flag,               // ランキング用
        display_mark_file_name,     // 過去実績画面年齢層ロゴファイル名
        push_token,                 // プッシュトークン（未取得:空　取得済み:トークン）
        device_name,                // デバイス名
        os_ver,                     // OSバージョン
        r_d,                        // RD番号
        result,                     // リザルト文言
        device_identifier_key,      // 端末識別キー
        restore,                    // リストア処理起動フラグ
        choice_answer,              // 質問コーナー選択結果アンケート回答
        next_season_id,             // TIPS用推奨シナリオシーズンID
        next_genre_id,              // TIPS用推奨ジャンルID
        /// <summary>
        /// This is separate from free_play_end_flag despite the matching description.
        /// </summary>
        next_free_play_flag,        // 無料再生終了済みフラグ
        clear_flag,                 // お得シナリオクリアフラグ
        scenario_play_end_flag,     // お得シナリオ再生終了世界フラグ
        /// <summary>
        /// This is separate from clear_flag despite the matching description.
        /// </summary>
        one_end_clear_flag,         // お得シナリオクリアフラグ
        return_view_name,           // おまけ画面戻るボタンから戻る画面
        secret_release_flag,        // 隠し動画秘宝公開フラグ
        secret_alert_flag,          // 隠し動画秘宝アラートフラグ
        prologue_play_end_flag,     // お得シナリオプロローグ再生終了フラグ
        full_view_url,              // ダウンロードリクエスト詳細要求URL（サーバ
        payment_action,             // iOSアプリ内課金状態（"S":支払い完了)
        res_action,                 // リソースDlリザルト状態（"S":正常 "C":中断）
        res_type,                   // リソースDlリザルト状態
        res_path,                   // logレスポンスリソースDl先
        banner_release_flag,        // 過去実績開催状態を表すフラグ
        startup_app_scheme,         // プロセスプロファイリング待機（DLP以外）
        judge_app_scheme,           // クライアント判定によるApp-scheme
        inst_tmpl,                  // インスタレーションテンプレート
        no_inst_tmpl,               // インスタール対象外テンプレート
        tf,                         // task_flow呼び出し元
        genre_type,                 // ジャンル割振り
        notice_link,                // お知らせRSSのURL
        campaign_story_flag,        // 前回選択ストーリー情報を適用するかどうかフラグ
        where_str,                  // 開封後、配置されていた場所を表す文字
        mail,                       // 問い合わせ用メールアドレス
        idfv,                       // Identifier For Vendors
        judge,                      // judge
        complete,                   // DL完了
        language_code,              // 言語情報
        country_code,               // 国情報
        device_time,                // デバイスの時刻
        time_zone_number,           // タイムゾーン番号
        dl_time,                    // ダウンロード時間
        dl_file_flag,               // ダウンロードしたファイルの形式フラグ
        first_download_flag,        // 初回DLかどうかのフラグ
        connection_type,            // 通信回線
        tutorial_skip_flag,         // スキップしたかどうかのフラグ
        reg_step,                   // アカウント登録シーケンスに要した手順数
        tutorial_step,              // チュートリアルシーケンスに要した手順数
        first_play_flag,            // 初回再生計測
        /// <summary>
        /// Token and price come in three pairs, for the treasure, end-roll and secret purchases,
        /// matching the three IAP member sets above.
        /// </summary>
        ad_event_token,             // 動画秘宝ad-event-token
        ad_event_price,             // 動画秘宝ad-event-price
        end_ad_event_token,         // エンドロールad-event-token
        end_ad_event_price,         // エンドロールad-event-price
        secret_ad_event_token,      // シークレットad-event-token
        secret_ad_event_price,      // シークレットad-event-price
        current_time,               // 予約した時刻が書かれていたら、その時刻　
        last_time,                  // 前回の解放した時刻
        tutorial_home_flag,         // チュートリアルがホーム画面に出るか
        agreement_flag,             // 利用規約に同意しているかどうか
        /// <summary>
        /// New keys belong after this one. Inserting or removing a member above shifts the number
        /// of every later member; for example, one key inserted before contents_id makes it 7.
        /// </summary>
        dl_tmp_flag,                // DLファイルが古いかどうかのフラグ
};
